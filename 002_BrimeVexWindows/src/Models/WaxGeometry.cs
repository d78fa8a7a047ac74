using System.Globalization;

namespace BrimeVex.Windows.Models;

/// <summary>
/// The shape of <see cref="Kind.Wax" />'s motion, as pure functions of position and time, kept apart from
/// the drawing.
/// </summary>
public static class WaxGeometry
{
    private const double Tau = 2 * Math.PI;

    // Six masses, each on its own lane, at its own point in the loop and at its own size.
    // The offsets keep them from moving in step.
    private static readonly double[] Lanes = [0.24, 0.29, 0.20, 0.74, 0.69, 0.79];
    private static readonly double[] Offsets = [0.10, 0.95, 3.50, 2.30, 3.25, 5.50];
    private static readonly double[] Radii = [13.0, 10.0, 8.0, 14.0, 10.0, 7.0];

    /// <summary>The field strength at which a droplet's surface is drawn.</summary>
    private const double Level = 0.42;

    /// <summary>The masses at one moment, spaced to the canvas so the layout holds at any size.</summary>
    public static Body[] Bodies(double width, double height, double phase)
    {
        var bodies = new Body[Lanes.Length];
        for (var i = 0; i < Lanes.Length; i++)
        {
            // The offset puts each mass at its own point in the shared loop; one full phase unit
            // is one full cycle.
            var theta = phase * Tau + Offsets[i];
            // Breath runs from 1.0 to 1.24 twice per loop; dividing Rx by its square root while
            // multiplying Ry stretches a mass tall and thin, so at 1.24 a radius of 10 becomes
            // about 8.98 wide and 12.4 high.
            var breath = 1.0 + 0.24 * Math.Pow(Math.Sin(theta), 2);
            bodies[i] = new Body(
                width * Lanes[i] + Math.Sin(theta + i * 0.8) * 4,
                height * (0.5 + 0.48 * Math.Cos(theta)),
                Radii[i] / Math.Sqrt(breath),
                Radii[i] * breath
            );
        }

        return bodies;
    }

    /// <summary>
    /// The summed field of all bodies at a point: each body is a cubed falloff, at full strength at its centre
    /// and gone at twice its radius along each axis.
    /// </summary>
    public static double Field(double x, double y, Body[] bodies)
    {
        var sum = 0.0;
        foreach (var body in bodies)
        {
            var u = (x - body.X) / (body.Rx * 2);
            var v = (y - body.Y) / (body.Ry * 2);
            // Clamping at zero keeps points beyond twice the radius from adding negative strength.
            // At the centre the falloff is 1, at u = 0.5 it is 0.75 and contributes about 0.42,
            // the drawing level.
            var falloff = Math.Max(0, 1 - u * u - v * v);
            sum += falloff * falloff * falloff;
        }

        return sum;
    }

    /// <summary>
    /// The droplets' surface as path data: the line where <see cref="Field" /> crosses <see cref="Level" />,
    /// traced by marching squares over a grid of <paramref name="step" />-sized cells, each crossing at the
    /// middle of its cell edge. The grid reaches one cell past the canvas, where everything counts as outside,
    /// so a droplet cut by the border still closes. Every traced line is one closed figure, "M x y L x y … Z";
    /// droplets close enough to share their level line come out as one figure.
    /// </summary>
    public static string Outline(double width, double height, Body[] bodies, double step = 1)
    {
        var columns = (int)Math.Ceiling(width / step);
        var rows = (int)Math.Ceiling(height / step);
        // Corner (i, j) sits at ((i - 1) * step, (j - 1) * step), so index 0 and the last index lie past the canvas.
        var inside = new bool[columns + 3, rows + 3];
        for (var i = 0; i < columns + 3; i++)
        for (var j = 0; j < rows + 3; j++)
        {
            var (x, y) = Corner(i, j);
            inside[i, j] = x >= 0 && x <= width && y >= 0 && y <= height && Field(x, y, bodies) >= Level;
        }

        // Each crossing where the surface leaves a cell leads to the next crossing where it comes back in,
        // taken clockwise round the cell, so the outside always lies on the same side of the line; a point
        // one cell leaves by is the point its neighbour is entered by, which joins the pieces into loops.
        var next = new Dictionary<(double, double), (double, double)>();
        var starts = new List<(double, double)>();
        for (var i = 0; i < columns + 2; i++)
        for (var j = 0; j < rows + 2; j++)
        {
            (int, int)[] ring = [(i, j), (i + 1, j), (i + 1, j + 1), (i, j + 1)];
            var crossings = new List<((double, double) Point, bool Leaves)>();
            for (var k = 0; k < 4; k++)
            {
                var (a, b) = (ring[k], ring[(k + 1) % 4]);
                var (from, to) = (inside[a.Item1, a.Item2], inside[b.Item1, b.Item2]);
                // Mid takes the corners in grid order so both cells that share an edge get the same point.
                if (from != to) crossings.Add((Mid(Corner(Math.Min(a.Item1, b.Item1), Math.Min(a.Item2, b.Item2)),
                    Corner(Math.Max(a.Item1, b.Item1), Math.Max(a.Item2, b.Item2))), from));
            }

            for (var k = 0; k < crossings.Count; k++)
            {
                if (!crossings[k].Leaves) continue;
                next[crossings[k].Point] = crossings[(k + 1) % crossings.Count].Point;
                starts.Add(crossings[k].Point);
            }
        }

        var path = new System.Text.StringBuilder();
        foreach (var start in starts)
        {
            if (!next.ContainsKey(start)) continue;
            path.Append(path.Length == 0 ? "M " : " M ").Append(F(start));
            var point = start;
            while (next.Remove(point, out var following) && following != start)
            {
                path.Append(" L ").Append(F(following));
                point = following;
            }

            path.Append(" Z");
        }

        return path.ToString();

        (double, double) Corner(int i, int j) => ((i - 1) * step, (j - 1) * step);
    }

    /// <summary>
    /// Invariant culture keeps the decimal point a dot whatever the user's locale, e.g. "12.50
    /// 3.00".
    /// </summary>
    internal static string F((double, double) p) =>
        string.Create(
            CultureInfo.InvariantCulture,
            $@"{p.Item1:F2} {p.Item2:F2}"
        );

    /// <summary>The point halfway between two others.</summary>
    internal static (double, double) Mid((double, double) p, (double, double) b)
    {
        return ((p.Item1 + b.Item1) / 2,
            (p.Item2 + b.Item2) / 2);
    }

    /// <summary>A body as a centre and a pair of radii.</summary>
    public readonly record struct Body(double X, double Y, double Rx, double Ry);
}
