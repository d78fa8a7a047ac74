/*
 * Decides once per process whether the interface speaks Spanish, then turns English interface
 * strings into the chosen language and fills named values into them. The decision is made in the
 * static initializer and takes an environment override first, then the UI culture's two-letter
 * language code. Init runs only when Spanish is chosen, and switches the formatting culture while
 * leaving the UI culture alone. Every T call goes through the same flag and, in Spanish mode,
 * looks the exact English text up in a fixed table. The placeholder overload translates the whole
 * template first and then replaces each {word} by name, so the value text never goes through the
 * table.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BrimeVex.Windows;

/// <summary>
/// Spanish before English, for people whose computer language is Spanish.
///
/// T(x) returns the Spanish for an English string, or x itself in English or
/// for a string nobody has translated, so a missing translation is never a
/// blank label. Call it where the string is ASSIGNED (a label's text, a
/// tooltip, a dialog's title), never around a {Binding}.
///
/// T(x, ("n", value)) is T(x) with {n} replaced by value: write the English
/// with plain {name} placeholders straight from the source.
///
/// Language comes from the Windows display language, so Spanish computers read
/// Spanish and everything else reads English.
/// BRIMEVEX_LANGUAGE=es or =en overrides that for testing. It is read once at
/// startup.
/// </summary>
public static partial class L
{
    /// <summary>
    /// This is a static initializer, so the language is decided once, the first time anything
    /// touches L. Changing BRIMEVEX_LANGUAGE afterwards has no effect until the process restarts.
    /// Init reads this property before it changes any culture, so the decision always comes from
    /// the Windows display language and never from the culture that Init sets.
    /// </summary>
    public static bool Spanish { get; } = ChooseSpanish();

    /// <summary>
    /// Runs from the initializer of Spanish, which is the first static field in textual order, so
    /// it runs before Es exists. It must not touch Es or call T, because that table would still be
    /// null at that point. It reads only the environment and the current UI culture, which are both
    /// available as soon as the type loads.
    /// </summary>
    private static bool ChooseSpanish()
    {
        // When the variable is unset, ?. gives null, and null falls to the discard arm. Trim and
        // ToLowerInvariant make " ES " and "Es" count as "es". Any other value, such as "fr" or an
        // empty string, also falls through to the UI culture, so a mistyped override behaves as if
        // it were absent rather than forcing English.
        return Environment.GetEnvironmentVariable("BRIMEVEX_LANGUAGE")?.Trim().ToLowerInvariant() switch
        {
            "es" => true,
            "en" => false,
            _ => IsSpanish(CultureInfo.CurrentUICulture),
        };
    }

    /// <summary>
    /// Compares only the neutral language code, so every regional Spanish culture (es-ES, es-MX,
    /// es-US and so on) reports "es" and counts as Spanish. The invariant culture's code is "iv",
    /// so it counts as English. The ordinal, case-insensitive comparison avoids any
    /// culture-specific casing rules during the check.
    /// </summary>
    private static bool IsSpanish(CultureInfo c) => c.TwoLetterISOLanguageName.Equals("es", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// When the app is Spanish but the computer's own formatting is English,
    /// switch the current culture to a Spanish one, so the built-in defaults that
    /// still rule (date pickers, the "Yesterday" of a long-format date, list
    /// separators) read Spanish too. Keeps your regional format when it is already
    /// Spanish. Call once at startup, before any window is built.
    /// </summary>
    public static void Init()
    {
        // In English mode the process culture is never touched, so whatever formatting the machine
        // already had stays in force.
        if (!Spanish) return;
        // This checks the formatting culture, not the UI culture used by ChooseSpanish. For
        // example, with an English UI and BRIMEVEX_LANGUAGE=es, a formatting culture of es-MX is
        // kept here, while en-US carries on to the switch below. A second call after a successful
        // switch also stops here, because es-US is itself Spanish.
        if (IsSpanish(CultureInfo.CurrentCulture)) return;
        try
        {
            // GetCultureInfo returns a cached, read-only instance and throws
            // CultureNotFoundException when the name is not available on the system. That
            // exception is the only one the catch below handles.
            var es = CultureInfo.GetCultureInfo("es-US");
            // Threads that have not set a culture of their own pick this value up. This covers
            // work that starts later, off the calling thread, such as thread-pool continuations
            // that format dates.
            CultureInfo.DefaultThreadCurrentCulture = es;
            // The calling thread's culture is set separately, so formatting done on it right after
            // Init also uses Spanish. Only CurrentCulture changes and CurrentUICulture stays as it
            // was, so resource lookups keyed to the UI culture are unaffected.
            CultureInfo.CurrentCulture = es;
        }
        catch (CultureNotFoundException) { /* keep the current culture */ }
    }

    /// <summary>
    /// The regex source generator supplies the body of this partial method at build time, and
    /// repeated calls return one cached Regex. \w+ needs at least one word character (letters,
    /// digits or underscore), so "{}" and "{ }" are left alone, while "{_max}" and "{_email}"
    /// match. In "{{n}}" only the inner "{n}" matches, and the outer braces stay in the output.
    /// </summary>
    [GeneratedRegex(@"\{(\w+)\}")]
    private static partial Regex Placeholder();

    /// <summary>
    /// A HashSet keeps one entry per distinct English string, so a string that is reported
    /// repeatedly is stored once.
    /// </summary>
    private static readonly HashSet<string> _reported = new();

    /// <summary>The English-to-Spanish map, for extraction checks.</summary>
    internal static IReadOnlyDictionary<string, string> SpanishTable => Es;

    /// <summary>
    /// Because of ConditionalAttribute, the compiler drops every call to this method, along with
    /// the evaluation of its argument, from any build that does not define DEBUG.
    /// </summary>
    [Conditional("DEBUG")]
    private static void Missing(string english) => _reported.Add(english);

    /// <summary>Spanish for an English string; English back when there is none.</summary>
    public static string T(string english)
    {
        // In English mode the input comes back as the same string without any lookup, so Es is
        // never consulted and an unknown string costs nothing.
        if (!Spanish) return english;
        // Es uses the default comparer, which is ordinal and case-sensitive, so a key must match
        // character for character, punctuation included. The table holds "That didn’t work. Please
        // try again." and "That didn't work. Please try again." as separate keys, and each must
        // appear exactly as written at the call site. A string with no entry comes back unchanged,
        // and a null argument makes the dictionary throw ArgumentNullException.
        return Es.TryGetValue(english, out var spanish) ? spanish : english;
    }

    /// <summary>T with {name} placeholders, filled in after translating.</summary>
    public static string T(string english, params (string Key, object Value)[] vars)
    {
        // The lookup must use the raw template, because the table holds the templates and not
        // filled-in text. "{name} joined" is a key, but "3 joined" is not, so filling first would
        // always miss and fall back to English.
        var translated = T(english);
        // With no values given, the translated text is returned without a regex pass. Any {word}
        // in it is left exactly as written.
        if (vars.Length == 0) return translated;
        // Values are matched by name, not by position, so the Spanish text can reorder them.
        // "{name}. {label} video call, {when}{length}" becomes "{name}. Videollamada {label},
        // {when}{length}", and each value still lands in its own slot. Replace scans the
        // translated text once, so a value that itself contains "{n}" is not expanded again. For
        // example, T("Sending… {done} of {total}", ("done", 3), ("total", 10)) gives "Enviando… 3
        // de 10" in Spanish and "Sending… 3 of 10" in English.
        return Placeholder().Replace(translated, m =>
        {
            // For each placeholder found, the pairs are searched in order and the first one with
            // an equal key wins, so a repeated key after it is ignored. Keys are compared
            // ordinally and case-sensitively, so ("N", 5) does not fill "{n}". Each value is
            // formatted with CurrentCulture, which Init may have switched to es-US, and a null
            // result becomes an empty string.
            foreach (var (key, value) in vars)
                if (key == m.Groups[1].Value) return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
            // A placeholder with no matching pair keeps its braces and name, so "Option {n}"
            // without an "n" value shows "Opción {n}" rather than losing the slot.
            return m.Value;
        });
    }

    // What the Windows app shows, and therefore what it has to say in Spanish.
    private static readonly Dictionary<string, string> Es = new()
    {
        // Tray
        ["BrimeVex is still running"] = "BrimeVex sigue en ejecución",
        ["You'll get notifications for new messages. Right-click the tray icon to quit."] = "Recibirás notificaciones de mensajes nuevos. Haz clic derecho en el ícono de la bandeja para salir.",
        ["Open BrimeVex"] = "Abrir BrimeVex",
        ["Start with Windows"] = "Iniciar con Windows",
        ["Quit"] = "Salir",

        // Navigation, list and preview
        ["My status"] = "Mi estado",
        ["Community"] = "Comunidad",
        ["Locked chat"] = "Chat bloqueado",
        ["You: "] = "Tú: ",
        ["Invitation"] = "Invitación",
        ["New message"] = "Mensaje nuevo",
        ["{name} · mentioned you"] = "{name} · te mencionó",
        ["Invited you to a chat"] = "Te invitó a un chat",
        ["On BrimeVex"] = "En BrimeVex",
        ["Contact"] = "Contacto",
        ["Voice message {n}:{seconds}"] = "Mensaje de voz {n}:{seconds}",
        ["Voice message"] = "Mensaje de voz",
        ["Tap to play"] = "Toca para reproducir",
        ["{n}  ·  tap to save"] = "{n}  ·  toca para guardar",
        ["Assistant"] = "Asistente",
        ["{bn} support"] = "Soporte de {bn}",
        ["Support"] = "Soporte",
        ["📞 {name} started a call"] = "📞 {name} inició una llamada",
        ["📷 Photo · View once. Open it on your phone."] = "📷 Foto · Ver una vez. Ábrela en tu teléfono.",
        ["🎥 Video · View once. Open it on your phone."] = "🎥 Video · Ver una vez. Ábrelo en tu teléfono.",
        ["🎤 Voice message · View once. Open it on your phone."] = "🎤 Mensaje de voz · Ver una vez. Ábrelo en tu teléfono.",
        ["File · View once. Open it on your phone."] = "Archivo · Ver una vez. Ábrelo en tu teléfono.",
        ["Message"] = "Mensaje",
        ["Status"] = "Estados",
        ["Video"] = "Video",
        ["Photo"] = "Foto",

        // Timeline
        ["You"] = "Tú",
        ["⚠ Not sent"] = "⚠ No enviado",
        ["{name} joined"] = "{name} se unió",
        ["{name} left"] = "{name} salió",
        ["{name} was invited"] = "{name} fue invitado",
        ["{name} was removed"] = "{name} fue eliminado",
        ["{name} changed membership"] = "{name} cambió su pertenencia",
        ["The poll \"{question}\" has ended."] = "La encuesta “{question}” finalizó.",
        ["Location: {geo}"] = "Ubicación: {geo}",
        ["Someone"] = "Alguien",
        ["Yesterday"] = "Ayer",
        ["today at {time}"] = "hoy a las {time}",
        ["yesterday at {time}"] = "ayer a las {time}",
        ["{day} at {time}"] = "{day} a las {time}",
        ["{date} at {time}"] = "{date} a las {time}",
        ["Today"] = "Hoy",
        ["📷 Photo · View once"] = "📷 Foto · Ver una vez",
        ["📷 Photo"] = "📷 Foto",
        ["🎥 Video · View once"] = "🎥 Video · Ver una vez",
        ["🎥 Video message"] = "🎥 Mensaje de video",
        ["🎥 Video"] = "🎥 Video",
        ["🎤 Voice message · View once"] = "🎤 Mensaje de voz · Ver una vez",
        ["🎤 Voice message"] = "🎤 Mensaje de voz",
        ["📎 File"] = "📎 Archivo",
        ["📍 Location"] = "📍 Ubicación",
        ["Sticker"] = "Sticker",
        ["📊 Poll"] = "📊 Encuesta",
        ["This message was deleted"] = "Se eliminó este mensaje",
        ["Waiting for this message"] = "Esperando este mensaje",

        // Members and keys
        ["{name} (you)"] = "{name} (tú)",
        ["Admin"] = "Administrador",
        ["Invited"] = "Invitado",
        ["{sender} in {group}"] = "{sender} en {group}",

        // Profile color picker
        ["Blue Veil"] = "Velo azul",
        ["Muted blue wax, slowly rising and settling into near-black."] =
            "Cera azul apagada que sube despacio y se asienta en un casi negro.",
        ["Violet Veil"] = "Velo violeta",
        ["Soft violet wax joining and parting in the dark."] =
            "Cera violeta suave que se une y se separa en la oscuridad.",
        ["Tidal Veil"] = "Velo de marea",
        ["Subdued teal wax in a slow, gentle convection."] =
            "Cera verde azulada tenue en una convección lenta y suave.",
        ["Ember Veil"] = "Velo de brasa",
        ["Warm amber wax with a faint glow against almost-black."] =
            "Cera ámbar cálida con un leve resplandor sobre un casi negro.",
        ["Silver Veil"] = "Velo plateado",
        ["Rounded pewter wax, quietly rising and sinking."] =
            "Cera de peltre redondeada que sube y baja en silencio.",
        ["Midnight Current"] = "Corriente de medianoche",
        ["Cobalt ribbons in the quiet of midnight."] =
            "Cintas de cobalto en la quietud de la medianoche.",
        ["Emerald Current"] = "Corriente esmeralda",
        ["Deep emerald ribbons flowing through near-black."] =
            "Cintas de esmeralda profundo que fluyen sobre un casi negro.",
        ["Garnet Current"] = "Corriente granate",
        ["Burgundy silk ribbons with quiet ruby edges."] =
            "Cintas de seda burdeos con discretos bordes de rubí.",
        ["Violet Current"] = "Corriente violeta",
        ["Violet ribbons drifting through near-black."] =
            "Cintas violeta que flotan sobre un casi negro.",
        ["Amber Current"] = "Corriente ámbar",
        ["Amber ribbons with a quiet golden glow."] =
            "Cintas ámbar con un suave brillo dorado.",
        ["Arctic Current"] = "Corriente ártica",
        ["Icy silver ribbons over charcoal-black."] =
            "Cintas plateadas como hielo sobre negro carbón.",
        ["Lagoon Current"] = "Corriente de laguna",
        ["Turquoise ribbons flowing through deep petrol-black."] =
            "Cintas turquesa que fluyen sobre un profundo negro petróleo.",
        ["Silver Mist"] = "Bruma plateada",
        ["Soft silver drifting through charcoal."] =
            "Plata suave que flota sobre el carbón.",
        ["Amethyst Mist"] = "Bruma de amatista",
        ["Soft violet mist drifting around a quiet charcoal center."] =
            "Bruma violeta suave que flota alrededor de un centro tranquilo color carbón.",
        ["Copper Mist"] = "Bruma de cobre",
        ["Warm copper haze over deep espresso."] =
            "Neblina cálida de cobre sobre un espresso profundo.",
        ["Deep Orbit"] = "Órbita profunda",
        ["A little space between conversations."] =
            "Un poco de espacio entre conversaciones.",
        ["Jade Orbit"] = "Órbita de jade",
        ["Faint jade arcs and distant stars in the dark."] =
            "Tenues arcos de jade y estrellas lejanas en la oscuridad.",
        ["Rose Orbit"] = "Órbita rosa",
        ["Muted rose arcs across a dark plum sky."] =
            "Arcos rosa apagados sobre un cielo ciruela oscuro.",
        ["Obsidian Dunes"] = "Dunas de obsidiana",
        ["Sculpted black dunes with faint bronze light."] =
            "Dunas negras esculpidas con una tenue luz de bronce.",
        ["Verdant Stone"] = "Piedra verdosa",
        ["Deep forest stone with quiet mineral veins."] =
            "Piedra de bosque profundo con discretas vetas minerales.",
        ["Rainlit City"] = "Ciudad bajo la lluvia",
        ["Rain running down the glass over a city at night."] =
            "Lluvia que resbala por el vidrio sobre una ciudad de noche.",
        ["Chromatic Moon"] = "Luna cromática",
        ["A great moon over dark trees, with drifting clouds and the odd meteor."] =
            "Una gran luna sobre árboles oscuros, con nubes que pasan y algún meteoro.",
        ["Lantern Harbor"] = "Puerto de faroles",
        ["Lantern light rippling on a canal at dusk."] =
            "La luz de los faroles ondulando en un canal al atardecer.",
        ["Abyssal Bloom"] = "Flor abisal",
        ["Jellyfish drifting through the deep."] =
            "Medusas que flotan en lo profundo.",
        ["Snowfall Retreat"] = "Refugio nevado",
        ["Snow falling on a lakeside cabin at dusk."] =
            "Nieve cayendo sobre una cabaña junto al lago al atardecer.",
        ["Moonlit Tides"] = "Mareas a la luz de la luna",
        ["Moonlight on a slow, rolling sea."] =
            "Luz de luna sobre un mar lento y ondulante.",
        ["Firefly Cathedral"] = "Catedral de luciérnagas",
        ["Fireflies among giant trees in a moonlit forest."] =
            "Luciérnagas entre árboles gigantes en un bosque iluminado por la luna.",
        ["Ember Sanctuary"] = "Santuario de brasas",
        ["A quiet room around a real, flickering hearth."] =
            "Una sala tranquila alrededor de un hogar de verdad, con llamas titilantes.",
        ["Pearl Drift"] = "Deriva de perla",
        ["Pearlescent shapes rise and settle over soft ivory."] =
            "Formas nacaradas que suben y se asientan sobre un marfil suave.",
        ["Sky Drift"] = "Deriva de cielo",
        ["Powder-blue wax with a luminous edge and gentle depth."] =
            "Cera azul celeste con un borde luminoso y una profundidad suave.",
        ["Mint Drift"] = "Deriva de menta",
        ["Pale sea-glass shapes slowly joining and parting."] =
            "Formas pálidas de vidrio marino que se unen y se separan despacio.",
        ["Rose Drift"] = "Deriva de rosa",
        ["Blush-pink wax, softly lit against a warm white."] =
            "Cera rosa pálido, suavemente iluminada sobre un blanco cálido.",
        ["Porcelain Waves"] = "Olas de porcelana",
        ["Pearl-white folds and a breath of blue."] =
            "Pliegues blanco perla y un toque de azul.",
        ["Lavender Waves"] = "Olas de lavanda",
        ["Pale lavender folds with soft ivory highlights."] =
            "Pliegues lavanda pálido con suaves destellos marfil.",
        ["Sea Glass Waves"] = "Olas de vidrio marino",
        ["Sea-glass folds washed with pearl-white light."] =
            "Pliegues de vidrio marino bañados en luz blanco perla.",
        ["Blush Waves"] = "Olas rubor",
        ["Soft blush folds and warm-white light."] =
            "Pliegues rubor suaves y luz de blanco cálido.",
        ["Champagne Waves"] = "Olas de champaña",
        ["Champagne folds with gentle ivory highlights."] =
            "Pliegues color champaña con suaves destellos marfil.",
        ["Blue Hour"] = "Hora azul",
        ["A clear sky, softened at the edges."] =
            "Un cielo despejado, suavizado en los bordes.",
        ["Contour"] = "Contorno",
        ["Fine lines. Room to think."] = "Líneas finas. Espacio para pensar.",
        ["Peach Porcelain"] = "Porcelana durazno",
        ["Soft peach porcelain folds on warm ivory."] =
            "Suaves pliegues de porcelana durazno sobre marfil cálido.",
        ["Lavender Linen"] = "Lino lavanda",
        ["Pale lavender folds with a softly lit white center."] =
            "Pliegues lavanda pálido con un centro blanco suavemente iluminado.",
        ["Sage Paper"] = "Papel salvia",
        ["Layered sage and ivory paper contours."] =
            "Contornos de papel en capas de salvia y marfil.",
        ["Golden Hour"] = "Hora dorada",
        ["Buttercream light and pale golden glass."] =
            "Luz color crema y vidrio dorado pálido.",
        ["Cloud Observatory"] = "Observatorio de nubes",
        ["A sunrise above a slowly moving sea of clouds."] =
            "Un amanecer sobre un mar de nubes que se mueve despacio.",
        ["Veils"] = "Velos",
        ["Drifts"] = "Derivas",
        ["Currents"] = "Corrientes",
        ["Waves"] = "Olas",
        ["Cinematic scenes"] = "Escenas cinematográficas",
        ["Still artwork"] = "Arte fijo",

        // Identity and account errors
        ["A username has 3 to 30 letters, numbers, dots or underscores, and starts with a letter."] = "Un nombre de usuario tiene de 3 a 30 letras, números, puntos o guiones bajos, y empieza con una letra.",
        ["That username is kept for BrimeVex. Please choose another."] = "Ese nombre de usuario está reservado para BrimeVex. Elige otro.",
        ["Someone already has that username. Please choose another."] = "Alguien ya tiene ese nombre de usuario. Elige otro.",
        ["To do this from this computer, sign out of it (Settings) and link it again from your phone."] = "Para hacer esto desde esta computadora, cierra la sesión en ella (Ajustes) y vuelve a vincularla desde tu teléfono.",
        ["That didn’t work. Check your connection and try again."] = "No funcionó. Revisa tu conexión e inténtalo de nuevo.",

        // Support, replies and status options
        ["Music stopped"] = "La música se detuvo",
        ["No sound in a room"] = "Sin sonido en una sala",
        ["Kiosk / touch screen"] = "Quiosco / pantalla táctil",
        ["Tablets"] = "Tabletas",
        ["Something else"] = "Otra cosa",
        ["Needs support"] = "Necesita ayuda",
        ["Kara is on it"] = "Kara se encarga",
        ["Solved"] = "Resuelto",
        ["Quiet"] = "En calma",
        ["Business"] = "Business",
        ["8 hours"] = "8 horas",
        ["1 week"] = "1 semana",
        ["Always"] = "Siempre",
        ["Your reply didn’t send. Open the chat and try again."] = "Tu respuesta no se envió. Abre el chat e inténtalo de nuevo.",
        ["Reply"] = "Responder",
        ["last seen "] = "visto por última vez ",
        ["Off"] = "Desactivado",
        ["24 hours"] = "24 horas",
        ["7 days"] = "7 días",
        ["90 days"] = "90 días",
        ["Request declined"] = "Solicitud rechazada",
        ["Group"] = "Grupo",
        ["Light"] = "Claro",
        ["Dark"] = "Oscuro",

        // Background glow (Settings and the per-chat background picker)
        ["Subtle"] = "Sutil",
        ["Balanced"] = "Equilibrado",
        ["Vivid"] = "Intenso",
        ["This chat’s background"] = "Fondo de este chat",
        ["Save for this chat"] = "Guardar para este chat",
        ["Only this chat, on this computer. Glow and motion follow Settings > Chat backgrounds."] =
            "Solo este chat, en esta computadora. El brillo y el movimiento siguen Ajustes > Fondos de chat.",
        ["Plain"] = "Liso",
        ["The familiar simplicity of your theme."] = "La sencillez de siempre de tu tema.",
        ["This chat’s background is saved on this computer."] = "El fondo de este chat se guarda en esta computadora.",
        ["Backgrounds saved on this computer."] = "Fondos guardados en esta computadora.",
        ["Your backgrounds couldn't be saved. Try again."] = "No se pudieron guardar tus fondos. Inténtalo de nuevo.",
        ["This chat uses your default background again."] = "Este chat vuelve a usar tu fondo predeterminado.",

        // Blocked people
        ["Loading…"] = "Cargando…",
        ["You haven’t blocked anyone."] = "No has bloqueado a nadie.",
        ["Couldn’t load your blocked people. Check your connection and try again."] = "No se pudieron cargar tus personas bloqueadas. Revisa tu conexión e inténtalo de nuevo.",
        ["Unblock {name}?"] = "¿Desbloquear a {name}?",
        ["You’ll see their messages and invites again."] = "Volverás a ver sus mensajes e invitaciones.",
        ["Unblock"] = "Desbloquear",
        ["Cancel"] = "Cancelar",
        ["Couldn’t unblock. Check your connection and try again."] = "No se pudo desbloquear. Revisa tu conexión e inténtalo de nuevo.",

        // Broadcast lists
        ["Broadcast lists"] = "Listas de difusión",
        ["New broadcast"] = "Nueva difusión",
        ["A broadcast list sends one message to each person separately. They get it as a normal message from you, and their replies come to you alone. Only your friends receive it."] =
            "Una lista de difusión envía un mensaje a cada persona por separado. Lo reciben como un mensaje normal tuyo, y sus respuestas te llegan solo a ti. Solo lo reciben tus amigos.",
        ["No broadcast lists yet"] = "Aún no hay listas de difusión",
        ["1 recipient"] = "1 destinatario",
        ["{n} recipients"] = "{n} destinatarios",
        ["Couldn’t load your lists. Check your connection."] = "No se pudieron cargar tus listas. Revisa tu conexión.",
        ["Edit list"] = "Editar lista",
        ["List name"] = "Nombre de la lista",
        ["Create"] = "Crear",
        ["Save"] = "Guardar",
        ["Give the list a name."] = "Ponle un nombre a la lista.",
        ["Pick at least one person."] = "Elige al menos a una persona.",
        ["That didn’t save. Please try again."] = "No se guardó. Inténtalo de nuevo.",
        ["RECIPIENTS"] = "DESTINATARIOS",
        ["Delete list"] = "Eliminar lista",
        ["Delete this list?"] = "¿Eliminar esta lista?",
        ["The people stay your friends; only the list goes."] = "Las personas siguen siendo tus amigos; solo se elimina la lista.",
        ["Delete"] = "Eliminar",
        ["1 recipient · Edit list"] = "1 destinatario · Editar lista",
        ["{n} recipients · Edit list"] = "{n} destinatarios · Editar lista",
        ["Send"] = "Enviar",
        ["Sending… {done} of {total}"] = "Enviando… {done} de {total}",
        ["Nobody on this list is a friend, so nothing was sent. Add them as friends first."] = "Nadie de esta lista es tu amigo, así que no se envió nada. Primero agrégalos como amigos.",
        ["{failed} didn’t get it. Check your connection and try again."] = "A {failed} no les llegó. Revisa tu conexión e inténtalo de nuevo.",
        ["The broadcast didn’t send. Please try again."] = "La difusión no se envió. Inténtalo de nuevo.",
        ["Each person gets your message in their own chat with you. Only friends on the list receive it, and what you sent here is kept on this computer only. Photos and voice messages are sent from the phone."] =
            "Cada persona recibe tu mensaje en su propio chat contigo. Solo lo reciben los amigos de la lista, y lo que enviaste aquí se guarda solo en esta computadora. Las fotos y los mensajes de voz se envían desde el teléfono.",
        ["Sent to 1 person"] = "Enviado a 1 persona",
        ["Sent to {sent} people"] = "Enviado a {sent} personas",
        ["{failed} failed"] = "{failed} fallaron",
        ["{skipped} skipped (not friends)"] = "{skipped} omitidos (no son amigos)",

        // Support team (business plans)
        ["Support team"] = "Equipo de soporte",
        ["Couldn’t load your business. Check your connection and try again."] = "No se pudo cargar tu negocio. Revisa tu conexión e inténtalo de nuevo.",
        ["You aren’t on a business’s support team. A business’s plan is managed on the web by its owner."] = "No estás en el equipo de soporte de un negocio. El plan de un negocio lo administra su dueño en la web.",
        ["Your role: {role}. Only a business’s owner and admins manage its team."] = "Tu rol: {role}. Solo el dueño y los administradores de un negocio gestionan su equipo.",
        ["Plan: {n}. Your business’s plan is managed on the web by its owner."] = "Plan: {n}. El plan de tu negocio lo administra su dueño en la web.",
        ["Free"] = "Gratis",
        ["Pro"] = "Pro",
        ["Enterprise"] = "Enterprise",
        ["Couldn’t load the team. Check your connection and try again."] = "No se pudo cargar el equipo. Revisa tu conexión e inténtalo de nuevo.",
        ["That didn’t work. Please try again."] = "No funcionó. Inténtalo de nuevo.",
        ["Enter their email address or phone number."] = "Escribe su correo electrónico o número de teléfono.",
        ["No one on BrimeVex has {label} yet."] = "Todavía nadie en BrimeVex tiene {label}.",
        ["Finding people needs the account your phone signed this computer in with. Sign out of this computer and link it again."] = "Para encontrar personas se necesita la cuenta con la que tu teléfono inició sesión en esta computadora. Cierra la sesión en esta computadora y vuelve a vincularla.",
        ["Couldn’t add them. Check your connection and try again."] = "No se pudo agregar. Revisa tu conexión e inténtalo de nuevo.",
        ["Kara answers in this business’s groups"] = "Kara responde en los grupos de este negocio",
        ["On"] = "Activado",
        ["Kara comes with the Business plan."] = "Kara viene con el plan Business.",
        ["On call (rung first, in this order)"] = "De guardia (suenan primero, en este orden)",
        ["Nobody: Kara’s alerts ring the whole team at once."] = "Nadie: las alertas de Kara suenan a todo el equipo a la vez.",
        ["Move {n} up"] = "Subir a {n}",
        ["Take {n} off call"] = "Quitar a {n} de la guardia",
        ["Team"] = "Equipo",
        ["On call"] = "De guardia",
        ["Remove {n} from the team"] = "Quitar a {n} del equipo",
        ["Remove {n}?"] = "¿Quitar a {n}?",
        ["They leave the support team and can’t see its inbox."] = "Dejan el equipo de soporte y ya no pueden ver su bandeja.",
        ["Remove"] = "Quitar",
        ["Add someone: email or phone number"] = "Agrega a alguien: correo o número de teléfono",
        ["Add to the team"] = "Agregar al equipo",
        ["Kara is off for the whole business"] = "Kara está desactivada para todo el negocio",
        ["Kara is off here"] = "Kara está desactivada aquí",
        ["Kara is quiet until {n}"] = "Kara guarda silencio hasta las {n}",
        ["Kara is answering"] = "Kara está respondiendo",
        ["Verified business"] = "Negocio verificado",
        ["A business group: its support team and Kara help here."] = "Un grupo de negocio: su equipo de soporte y Kara ayudan aquí.",
        ["A business group: its support team and Kara, their assistant, help here."] = "Un grupo de negocio: su equipo de soporte y Kara, su asistente, ayudan aquí.",
        ["Mark solved"] = "Marcar como resuelto",
        ["Sends this to the group"] = "Envía esto al grupo",
        ["Business group"] = "Grupo de negocio",
        ["Link this group to your business: Kara helps here, and your support team sees it in their inbox."] =
            "Vincula este grupo a tu negocio: Kara ayuda aquí y tu equipo de soporte lo ve en su bandeja.",
        ["Link to {name}"] = "Vincular con {name}",
        ["Kara in this chat"] = "Kara en este chat",
        ["Hand back to Kara"] = "Devolver a Kara",
        ["Kara isn’t in this business’s plan."] = "Kara no está en el plan de este negocio.",
        ["Support state"] = "Estado del soporte",
        ["Working on it"] = "En ello",
        [", selected"] = ", seleccionado",
        ["Kara’s notes for support"] = "Notas de Kara para soporte",
        ["Unlink from {name}"] = "Desvincular de {name}",

        // Call links
        ["Create call link"] = "Crear enlace de llamada",
        ["Join a call link"] = "Unirse con un enlace de llamada",
        ["No calls yet"] = "Aún no hay llamadas",
        ["Calls you make, answer or miss show here. Start one from a chat with the camera or phone button."] = "Las llamadas que haces, contestas o pierdes aparecen aquí. Inicia una desde un chat con el botón de cámara o de teléfono.",
        ["Clear call history"] = "Borrar historial de llamadas",
        ["Clear call history?"] = "¿Borrar el historial de llamadas?",
        ["This clears the list on this computer."] = "Esto borra la lista en esta computadora.",
        ["Clear"] = "Borrar",
        ["Calls"] = "Llamadas",
        ["Chat"] = "Chat",
        ["Outgoing"] = "Saliente",
        ["Answered"] = "Contestada",
        ["Missed"] = "Perdida",
        ["Call {name}"] = "Llamar a {name}",
        ["Video call"] = "Videollamada",
        ["Voice call"] = "Llamada de voz",
        ["{name}. {label} video call, {when}{length}"] = "{name}. Videollamada {label}, {when}{length}",
        ["{name}. {label} voice call, {when}{length}"] = "{name}. Llamada de voz {label}, {when}{length}",
        ["Couldn’t load your call links. Check your connection and try again."] = "No se pudieron cargar tus enlaces de llamada. Revisa tu conexión e inténtalo de nuevo.",
        ["Create video call link"] = "Crear enlace de videollamada",
        ["Create voice call link"] = "Crear enlace de llamada de voz",
        ["No call links yet"] = "Aún no hay enlaces de llamada",
        ["Call links"] = "Enlaces de llamada",
        ["Anyone with a BrimeVex account can join with the link. The call is end-to-end encrypted. A link works for 30 days."] = "Cualquiera con una cuenta de BrimeVex puede unirse con el enlace. La llamada tiene cifrado de extremo a extremo. Un enlace funciona durante 30 días.",
        ["Video call link"] = "Enlace de videollamada",
        ["Voice call link"] = "Enlace de llamada de voz",
        ["Copy link"] = "Copiar enlace",
        ["Email"] = "Correo electrónico",
        ["Turn off"] = "Desactivar",
        ["Turn off this call link?"] = "¿Desactivar este enlace de llamada?",
        ["People who have it can’t join any more."] = "Quienes lo tengan ya no podrán unirse.",
        ["Couldn’t turn it off. Check your connection and try again."] = "No se pudo desactivar. Revisa tu conexión e inténtalo de nuevo.",
        ["This needs the account your phone signed this computer in with. Sign out of this computer and link it again."] = "Esto necesita la cuenta con la que tu teléfono inició sesión en esta computadora. Cierra la sesión en esta computadora y vuelve a vincularla.",
        ["Couldn’t make the link. Check your connection and try again."] = "No se pudo crear el enlace. Revisa tu conexión e inténtalo de nuevo.",
        ["Paste the link someone shared with you."] = "Pega el enlace que alguien compartió contigo.",
        ["Continue"] = "Continuar",
        ["This isn’t a call link."] = "Este no es un enlace de llamada.",
        ["This call link doesn’t work any more, or you’re offline."] = "Este enlace de llamada ya no funciona, o no tienes conexión.",
        ["End-to-end encrypted"] = "Cifrado de extremo a extremo",
        ["End-to-end encrypted · 1 person has joined"] = "Cifrado de extremo a extremo · 1 persona se ha unido",
        ["End-to-end encrypted · {n} people have joined"] = "Cifrado de extremo a extremo · {n} personas se han unido",
        ["Someone shared this link to talk with you on BrimeVex."] = "Alguien compartió este enlace para hablar contigo en BrimeVex.",
        ["Join with camera"] = "Unirse con cámara",
        ["Join call"] = "Unirse a la llamada",
        ["Join without video"] = "Unirse sin video",
        ["Not now"] = "Ahora no",
        ["Call link"] = "Enlace de llamada",
        ["Couldn’t join. The link may have been turned off or expired."] = "No se pudo unir. Puede que el enlace se haya desactivado o haya caducado.",
        ["OK"] = "Aceptar",
        ["Call - {title}"] = "Llamada - {title}",
        ["The call couldn’t start. Check your connection and try again."] = "No se pudo iniciar la llamada. Revisa tu conexión e inténtalo de nuevo.",

        // New conversations, communities and polls
        ["New chat"] = "Chat nuevo",
        ["New group"] = "Grupo nuevo",
        ["New community"] = "Comunidad nueva",
        ["New channel"] = "Canal nuevo",
        ["Communities"] = "Comunidades",
        ["Close"] = "Cerrar",
        ["Your vote didn't send. Please try again."] = "Tu voto no se envió. Inténtalo de nuevo.",
        ["End this poll?"] = "¿Finalizar esta encuesta?",
        ["No one can vote after it ends. The results stay."] = "Nadie podrá votar cuando termine. Los resultados se conservan.",
        ["End poll"] = "Finalizar encuesta",
        ["The poll couldn't be ended. Please try again."] = "No se pudo finalizar la encuesta. Inténtalo de nuevo.",
        ["Your answer didn't send. Please try again."] = "Tu respuesta no se envió. Inténtalo de nuevo.",
        ["The event couldn't be added to your calendar."] = "No se pudo agregar el evento a tu calendario.",
        ["Cancel this event?"] = "¿Cancelar este evento?",
        ["It stays in the chat marked as canceled."] = "Se queda en el chat marcado como cancelado.",
        ["Cancel event"] = "Cancelar evento",
        ["The event couldn't be canceled. Please try again."] = "No se pudo cancelar el evento. Inténtalo de nuevo.",
        ["That didn't send. Please try again."] = "Eso no se envió. Inténtalo de nuevo.",
        ["Photo, video or file"] = "Foto, video o archivo",
        ["Poll"] = "Encuesta",
        ["Event"] = "Evento",
        ["Location"] = "Ubicación",
        ["Question"] = "Pregunta",
        ["Option {n}"] = "Opción {n}",
        ["Add an option"] = "Agregar una opción",
        ["Allow several answers"] = "Permitir varias respuestas",
        ["New poll"] = "Encuesta nueva",
        ["A poll needs a question and at least two options."] = "Una encuesta necesita una pregunta y al menos dos opciones.",
        ["Event name"] = "Nombre del evento",
        ["Date"] = "Fecha",
        ["Place (optional)"] = "Lugar (opcional)",
        ["Description (optional)"] = "Descripción (opcional)",
        ["New event"] = "Nuevo evento",
        ["An event needs a name and a date."] = "Un evento necesita un nombre y una fecha.",
        ["Name of the place (optional)"] = "Nombre del lugar (opcional)",
        ["Latitude, longitude (for example 47.6062, -122.3321)"] = "Latitud, longitud (por ejemplo 47.6062, -122.3321)",
        ["Use my current location"] = "Usar mi ubicación actual",
        ["Finding you..."] = "Buscando tu ubicación...",
        ["Allow location for desktop apps in Windows Settings > Privacy > Location, or type the coordinates."] =
            "Permite la ubicación para las apps de escritorio en Configuración de Windows > Privacidad > Ubicación, o escribe las coordenadas.",
        ["Couldn't read your location. Type the coordinates instead."] =
            "No se pudo leer tu ubicación. Escribe las coordenadas.",
        ["It is sent once. Live location is shared from the phone."] =
            "Se envía una sola vez. La ubicación en tiempo real se comparte desde el teléfono.",
        ["Send location"] = "Enviar ubicación",
        ["Those coordinates don't look right."] = "Esas coordenadas no parecen correctas.",
        ["Add friends first. You can share a friend as a contact card."] =
            "Primero agrega amigos. Puedes compartir a un amigo como tarjeta de contacto.",
        ["Send a contact"] = "Enviar un contacto",
        ["{n} files"] = "{n} archivos",
        ["Add a caption…"] = "Añade un texto…",
        ["Quality"] = "Calidad",
        ["Standard"] = "Estándar",
        ["HD (original, uses more data)"] = "HD (original, usa más datos)",
        ["View once"] = "Ver una vez",
        ["On: opened once on the phone, no caption"] = "Activado: se abre una vez en el teléfono, sin texto",
        ["The file didn't send. Please try again."] = "El archivo no se envió. Inténtalo de nuevo.",
        ["Emoji"] = "Emojis",
        ["GIF"] = "GIF",
        ["Stickers"] = "Stickers",
        ["Search stickers"] = "Buscar stickers",
        ["Search GIFs"] = "Buscar GIF",
        ["Powered by GIPHY"] = "Con tecnología de GIPHY",
        ["Loading..."] = "Cargando...",
        ["GIF search isn't set up on the server yet."] = "La búsqueda de GIF aún no está configurada en el servidor.",
        ["Nothing found."] = "No se encontró nada.",
        ["Couldn't load GIFs. Check your connection."] = "No se pudieron cargar los GIF. Revisa tu conexión.",
        ["The GIF didn't send. Please try again."] = "El GIF no se envió. Inténtalo de nuevo.",
        ["Couldn't use the microphone. Allow it for desktop apps in Windows Settings > Privacy > Microphone."] =
            "No se pudo usar el micrófono. Permítelo para las apps de escritorio en Configuración de Windows > Privacidad > Micrófono.",
        ["The voice message didn't send. Please try again."] =
            "El mensaje de voz no se envió. Inténtalo de nuevo.",

        // Chat menu, message menu and message actions
        ["More"] = "Más",
        ["Reply privately"] = "Responder en privado",
        ["Forward"] = "Reenviar",
        ["Unstar"] = "Quitar de destacados",
        ["Star"] = "Destacar",
        ["Unpin"] = "Desfijar",
        ["Pin"] = "Fijar",
        ["Message info"] = "Información del mensaje",
        ["Select"] = "Seleccionar",
        ["Couldn’t start the chat"] = "No se pudo iniciar el chat",
        ["Please try again."] = "Inténtalo de nuevo.",
        ["The message couldn't be pinned."] = "No se pudo fijar el mensaje.",
        ["The message couldn't be unpinned."] = "No se pudo desfijar el mensaje.",
        ["That didn't work. Please try again."] = "No funcionó. Inténtalo de nuevo.",
        ["Delivered to the server"] = "Entregado al servidor",
        ["Read by"] = "Leído por",
        ["Read by: nobody yet (or they have read receipts off)"] = "Leído por: nadie aún (o tienen desactivadas las confirmaciones de lectura)",
        ["View-once and unavailable messages can’t be forwarded."] = "Los mensajes de ver una vez y los no disponibles no se pueden reenviar.",
        ["Search chats"] = "Buscar chats",
        ["1 view-once or unavailable message won’t be sent."] = "1 mensaje de ver una vez o no disponible no se enviará.",
        ["{n} view-once or unavailable messages won’t be sent."] = "{n} mensajes de ver una vez o no disponibles no se enviarán.",
        ["Forward to"] = "Reenviar a",
        ["Some messages didn't forward. Please try again."] = "Algunos mensajes no se reenviaron. Inténtalo de nuevo.",
        ["Copy"] = "Copiar",
        ["Delete for everyone"] = "Eliminar para todos",
        ["{n} selected"] = "{n} seleccionados",
        ["You can only delete your own messages."] = "Solo puedes eliminar tus propios mensajes.",
        ["Delete 1 message?"] = "¿Eliminar 1 mensaje?",
        ["Delete {n} messages?"] = "¿Eliminar {n} mensajes?",
        ["They are removed for everyone in this chat."] = "Se eliminan para todos en este chat.",
        [" Messages from other people stay."] = " Los mensajes de otras personas se quedan.",
        ["Some messages couldn't be deleted. Please try again."] = "No se pudieron eliminar algunos mensajes. Inténtalo de nuevo.",
        ["Pinned messages ({n})"] = "Mensajes fijados ({n})",
        ["Starred messages"] = "Mensajes destacados",
        ["Disappearing messages: {timer}"] = "Mensajes temporales: {timer}",
        ["Quick replies"] = "Respuestas rápidas",
        ["Select messages"] = "Seleccionar mensajes",
        ["{n} days"] = "{n} días",
        ["{n} hours"] = "{n} horas",
        ["Still loading your chats. Try again in a moment."] = "Aún se están cargando tus chats. Inténtalo de nuevo en un momento.",
        ["1 day"] = "1 día",
        ["1 hour"] = "1 hora",
        ["1 minute"] = "1 minuto",
        ["{n} minutes"] = "{n} minutos",
        ["1 second"] = "1 segundo",
        ["{n} seconds"] = "{n} segundos",
        ["New and old messages in this chat disappear after this time. Everyone in the chat is told when it changes."] = "Los mensajes nuevos y antiguos de este chat desaparecen pasado este tiempo. Todos en el chat reciben un aviso cuando cambia.",
        ["Disappearing messages"] = "Mensajes temporales",
        ["Couldn't change it. Only people who may change chat settings can."] = "No se pudo cambiar. Solo pueden hacerlo quienes pueden cambiar los ajustes del chat.",
        ["Nothing is pinned. Right-click a message and choose Pin."] = "No hay nada fijado. Haz clic derecho en un mensaje y elige Fijar.",
        ["Pinned messages"] = "Mensajes fijados",
        ["No starred messages. Right-click a message and choose Star."] = "No hay mensajes destacados. Haz clic derecho en un mensaje y elige Destacar.",
        ["No quick replies yet. Type / in a chat to use them."] = "Aún no hay respuestas rápidas. Escribe / en un chat para usarlas.",
        ["Shortcut (letters and numbers)"] = "Atajo (letras y números)",
        ["Save quick reply"] = "Guardar respuesta rápida",

        // Chat info and name changes
        ["Rename channel"] = "Cambiar el nombre del canal",
        ["Rename group"] = "Cambiar el nombre del grupo",
        ["Change photo"] = "Cambiar foto",
        ["Media, links and docs"] = "Archivos, enlaces y documentos",
        ["Export chat"] = "Exportar chat",
        ["A text file of this chat"] = "Un archivo de texto de este chat",
        ["Add a channel description"] = "Agregar una descripción del canal",
        ["Add a group description"] = "Agrega una descripción del grupo",
        ["Edit description"] = "Editar descripción",
        ["Description"] = "Descripción",
        ["Channel description"] = "Descripción del canal",
        ["Group description"] = "Descripción del grupo",
        ["That didn’t save. Only the group’s admins can change it."] = "No se guardó. Solo los administradores del grupo pueden cambiarlo.",
        ["Name"] = "Nombre",
        ["Give the group a name."] = "Ponle un nombre al grupo.",
        ["The photo didn’t upload. Please try again."] = "La foto no se subió. Inténtalo de nuevo.",
        ["Copy the channel’s link"] = "Copiar el enlace del canal",
        ["Follow {name} on BrimeVex: {link}"] = "Sigue a {name} en BrimeVex: {link}",
        ["Link copied"] = "Enlace copiado",
        ["Invite with a link"] = "Invitar con un enlace",
        ["Anyone with the link can join after signing in. Links work for 7 days."] = "Cualquiera con el enlace puede unirse después de iniciar sesión. Los enlaces funcionan durante 7 días.",
        ["Copy invite link"] = "Copiar enlace de invitación",
        ["Turn off invite links"] = "Desactivar enlaces de invitación",
        ["Join {name} on BrimeVex: {current}"] = "Únete a {name} en BrimeVex: {current}",
        ["Link copied."] = "Enlace copiado.",
        ["Can’t reach BrimeVex. Check your internet connection."] = "No se puede conectar con BrimeVex. Revisa tu conexión a internet.",
        ["Old links no longer work. Make a new one to invite more people."] = "Los enlaces anteriores ya no funcionan. Crea uno nuevo para invitar a más personas.",
        ["Approve new members"] = "Aprobar a los miembros nuevos",
        ["People who open the invite link ask to join, and an admin lets them in."] = "Quien abre el enlace de invitación pide unirse y un administrador lo deja entrar.",
        ["1 pending request"] = "1 solicitud pendiente",
        ["{n} pending requests"] = "{n} solicitudes pendientes",
        ["Couldn’t answer the request. Check your connection and try again."] = "No se pudo responder la solicitud. Revisa tu conexión e inténtalo de nuevo.",
        ["Block"] = "Bloquear",
        ["Decline"] = "Rechazar",
        ["Approve"] = "Aprobar",
        ["Couldn’t change this. Check your connection and try again."] = "No se pudo cambiar. Revisa tu conexión e inténtalo de nuevo.",
        ["Messages in this chat are deleted for everyone, from the server and every device, once they’re older than this."] = "Los mensajes de este chat se eliminan para todos, del servidor y de todos los dispositivos, cuando superan este tiempo.",
        ["That didn’t save. Only the group’s admins can change this."] = "No se guardó. Solo los administradores del grupo pueden cambiar esto.",
        ["Unmute notifications"] = "Dejar de silenciar notificaciones",
        ["Mute notifications"] = "Silenciar notificaciones",
        ["This chat is muted"] = "Este chat está silenciado",
        ["8 hours, 1 week or always"] = "8 horas, 1 semana o siempre",
        ["Mute for {label}"] = "Silenciar durante {label}",
        ["Mute always"] = "Silenciar siempre",
        ["That didn’t work. Check your connection, and that you’re an admin of the group."] = "No funcionó. Revisa tu conexión y que seas administrador del grupo.",
        ["Message {name}"] = "Escribir a {name}",
        ["Add to friends"] = "Agregar a amigos",
        ["Remove as admin"] = "Quitar como administrador",
        ["Make group admin"] = "Hacer administrador del grupo",
        ["Cancel the invitation"] = "Cancelar la invitación",
        ["Remove from group"] = "Quitar del grupo",
        ["Remove {name}?"] = "¿Quitar a {name}?",
        ["They leave the group and stop getting its messages. You can add them again later."] = "Salen del grupo y dejan de recibir sus mensajes. Puedes volver a agregarlos después.",
        ["BrimeVex with {n}"] = "BrimeVex con {n}",
        ["Text file"] = "Archivo de texto",
        ["BrimeVex with {name}"] = "BrimeVex con {name}",
        ["Exported {now}"] = "Exportado el {now}",
        ["Chat exported"] = "Chat exportado",
        ["{n} messages saved. Anyone you send the file to can read it: it isn’t encrypted like your chats."] = "{n} mensajes guardados. Cualquiera a quien envíes el archivo puede leerlo: no está cifrado como tus chats.",
        ["Couldn’t make the file. Please try again."] = "No se pudo crear el archivo. Inténtalo de nuevo.",
        ["(a message this device couldn’t read)"] = "(un mensaje que este dispositivo no pudo leer)",

        // Media, links and docs gallery
        ["Media"] = "Archivos",
        ["Links"] = "Enlaces",
        ["Docs"] = "Documentos",
        ["Load older messages"] = "Cargar mensajes anteriores",
        ["No older messages"] = "No hay mensajes anteriores",
        ["Media ({n})"] = "Archivos ({n})",
        ["Links ({n})"] = "Enlaces ({n})",
        ["Docs ({n})"] = "Docs ({n})",
        ["File"] = "Archivo",
        ["No photos or videos yet"] = "Aún no hay fotos ni videos",
        ["No links yet"] = "Aún no hay enlaces",
        ["No documents yet"] = "Aún no hay documentos",

        // Chat list
        ["All"] = "Todos",
        ["Unread"] = "No leídos",
        ["Groups"] = "Grupos",
        ["One-to-one"] = "Individuales",
        ["Favorites"] = "Favoritos",
        ["New list"] = "Lista nueva",
        ["Edit Favorites"] = "Editar Favoritos",
        ["Back to chats"] = "Volver a los chats",
        ["Archived ({n})"] = "Archivados ({n})",
        ["No chats found"] = "No se encontraron chats",
        ["Nothing here"] = "No hay nada aquí",
        ["No unread chats"] = "No hay chats sin leer",
        ["No groups"] = "No hay grupos",
        ["No one-to-one chats"] = "No hay chats individuales",
        ["No chats in this list yet. Right-click its tab to add some."] = "Aún no hay chats en esta lista. Haz clic derecho en su pestaña para agregar algunos.",
        ["Pin to top"] = "Fijar arriba",
        ["Mark as read"] = "Marcar como leído",
        ["Mark as unread"] = "Marcar como no leído",
        ["Remove from Favorites"] = "Quitar de Favoritos",
        ["Add to Favorites"] = "Agregar a Favoritos",
        ["Add to list"] = "Agregar a la lista",
        ["Unarchive"] = "Desarchivar",
        ["Archive"] = "Archivar",
        ["Delete chat"] = "Eliminar chat",
        ["Leave group"] = "Salir del grupo",
        ["That didn’t work"] = "No funcionó",
        ["Check your connection and try again."] = "Revisa tu conexión e inténtalo de nuevo.",
        ["Delete your chat with {name}? It goes from your devices; they keep their copy."] = "¿Eliminar tu chat con {name}? Se borra de tus dispositivos; la otra persona conserva su copia.",
        ["Leave and delete {name}? You’ll need a new invite to come back."] = "¿Salir de {name} y eliminarlo? Necesitarás una invitación nueva para volver.",
        ["Delete chat?"] = "¿Eliminar chat?",
        ["Leave group?"] = "¿Salir del grupo?",
        ["Leave and delete"] = "Salir y eliminar",
        ["Chats in this list"] = "Chats de esta lista",
        ["Delete list?"] = "¿Eliminar la lista?",
        ["The chats stay; only the list goes."] = "Los chats se quedan; solo se elimina la lista.",
        ["Couldn’t save the list"] = "No se pudo guardar la lista",

        // Message actions
        ["React {emoji}"] = "Reaccionar {emoji}",
        ["More reactions"] = "Más reacciones",
        ["Edit"] = "Editar",
        ["Save as..."] = "Guardar como...",
        ["The reaction didn't send. Please try again."] = "La reacción no se envió. Inténtalo de nuevo.",
        ["Delete this message?"] = "¿Eliminar este mensaje?",
        ["It is removed for everyone in this chat."] = "Se elimina para todos en este chat.",
        ["The message couldn't be deleted. Please try again."] = "No se pudo eliminar el mensaje. Inténtalo de nuevo.",
        ["Replying to yourself"] = "Respondiéndote a ti mismo",
        ["Replying to {name}"] = "Respondiendo a {name}",
        ["Edit message"] = "Editar mensaje",
        ["This couldn't be opened."] = "No se pudo abrir.",
        ["This couldn't be saved."] = "No se pudo guardar.",

        // Settings
        ["Profile"] = "Perfil",
        ["Name, About, username and photo"] = "Nombre, Info, nombre de usuario y foto",
        ["Chats"] = "Chats",
        ["Font size"] = "Tamaño de letra",
        ["Saved answers: type / in a chat to use one"] = "Respuestas guardadas: escribe / en un chat para usar una",
        ["Storage and data"] = "Almacenamiento y datos",
        ["Space used on this computer"] = "Espacio usado en esta computadora",
        ["Signed-in devices"] = "Dispositivos con sesión iniciada",
        ["Devices with your chats, and signing them out"] = "Dispositivos con tus chats, y cerrarles la sesión",
        ["Support inbox"] = "Bandeja de soporte",
        ["Every business group of yours, by what needs support"] = "Todos tus grupos de negocio, según lo que necesita ayuda",
        ["Your support team, who is on call, Kara for the business, your plan"] = "Tu equipo de soporte, quién está de guardia, Kara para el negocio, tu plan",
        ["Plans for businesses: Kara, your AI assistant, and more"] = "Planes para negocios: Kara, tu asistente de IA, y más",
        ["Couldn’t mark it solved"] = "No se pudo marcar como resuelto",
        ["That didn’t send"] = "No se envió",

        // Call support
        ["No one from support is available"] = "No hay nadie de soporte disponible",
        ["No one from support is available to call right now. Write here and they’ll see it."] = "Nadie de soporte está disponible para llamar en este momento. Escribe aquí y lo verán.",
        ["Couldn’t call support"] = "No se pudo llamar a soporte",

        // Main window and shell
        ["({total}) BrimeVex"] = "({total}) BrimeVex",
        ["Offline"] = "Sin conexión",
        ["Reconnecting..."] = "Reconectando...",

        // Locked chats
        ["Show your locked chats?"] = "¿Mostrar tus chats bloqueados?",
        ["On a computer they are only hidden, not protected by a fingerprint or face lock."] = "En una computadora solo están ocultos, no protegidos por huella ni bloqueo facial.",
        ["Show"] = "Mostrar",

        // About the app
        ["Locked chats"] = "Chats bloqueados",
        ["Light: {light} · Dark: {dark}"] = "Claro: {light} · Oscuro: {dark}",
        ["BrimeVex for Windows {n}"] = "BrimeVex para Windows {n}",

        // Sign-out confirmation
        ["Sign out of this computer?"] = "¿Cerrar la sesión en esta computadora?",
        ["Your chats stay on your phone. To use BrimeVex here again, link this computer from your phone."] = "Tus chats siguen en tu teléfono. Para volver a usar BrimeVex aquí, vincula esta computadora desde tu teléfono.",
        ["Sign out"] = "Cerrar sesión",

        // Add a friend
        ["{name} isn’t in your friends. Be careful with messages from people you don’t know."] = "{name} no está en tus amigos. Ten cuidado con los mensajes de personas que no conoces.",
        ["Couldn’t add them just now. Please try again."] = "No se pudo agregar en este momento. Inténtalo de nuevo.",

        // Block or leave chat
        ["Block {name}?"] = "¿Bloquear a {name}?",
        ["You won’t get their messages or calls. They aren’t told."] = "No recibirás sus mensajes ni llamadas. No se le avisa.",
        ["Couldn’t block"] = "No se pudo bloquear",
        ["Group · 1 member"] = "Grupo · 1 miembro",
        ["Group · {n} members"] = "Grupo · {n} miembros",
        ["MEMBERS"] = "MIEMBROS",
        ["Leave chat"] = "Salir del chat",

        // Per-chat background
        ["Your default background"] = "Tu fondo predeterminado",
        ["Its own background"] = "Su propio fondo",

        // Chat info actions
        ["Remove from friends"] = "Quitar de amigos",
        ["Block {name}"] = "Bloquear a {name}",
        ["Couldn’t change your friends just now. Please try again."] = "No se pudieron cambiar tus amigos en este momento. Inténtalo de nuevo.",
        ["You won’t get their messages or invites any more. They aren’t told."] = "Ya no recibirás sus mensajes ni invitaciones. No se le avisa.",
        ["Couldn’t block them just now. Check your connection and try again."] = "No se pudo bloquear a esa persona ahora. Revisa tu conexión e inténtalo de nuevo.",
        ["You follow this channel. Only its admins post."] = "Sigues este canal. Solo sus administradores publican.",
        ["Only admins can send messages here."] = "Aquí solo los administradores pueden enviar mensajes.",

        // Chat info labels
        ["In your friends"] = "En tus amigos",
        ["Couldn’t add them to your friends"] = "No se pudo agregar a tus amigos",
        ["Couldn’t add them to your friends. Please try again."] = "No se pudo agregar a tus amigos. Inténtalo de nuevo.",
        ["Leave {name}?"] = "¿Salir de {name}?",
        ["Leave this chat?"] = "¿Salir de este chat?",
        ["You won’t get its messages any more."] = "Ya no recibirás sus mensajes.",
        ["Leave"] = "Salir",
        ["Couldn’t leave just now. Check your connection and try again."] = "No se pudo salir ahora. Revisa tu conexión e inténtalo de nuevo.",

        // Community chats
        ["A community brings groups together under one name, with announcements for everyone. Make one, or join one from an invite."] = "Una comunidad reúne grupos bajo un mismo nombre, con anuncios para todos. Crea una o únete a una con una invitación.",
        ["Invited: tap to see"] = "Invitado: toca para ver",
        ["Join community"] = "Unirse a la comunidad",
        ["Couldn’t join. Try again."] = "No se pudo unir. Inténtalo de nuevo.",
        ["Invite people"] = "Invitar personas",
        ["Add one of your groups"] = "Agregar uno de tus grupos",
        ["New group in this community"] = "Grupo nuevo en esta comunidad",
        ["Couldn’t load the groups. Check your connection."] = "No se pudieron cargar los grupos. Revisa tu conexión.",
        ["Announcements"] = "Anuncios",
        ["Open"] = "Abrir",
        ["Click to join"] = "Haz clic para unirte",
        ["Couldn’t join that group. Try again."] = "No se pudo unir a ese grupo. Inténtalo de nuevo.",
        ["Add a group"] = "Agregar un grupo",
        ["None of your groups can be added."] = "Ninguno de tus grupos se puede agregar.",
        ["Couldn’t add it: you need to be an admin of that group and of the community."] = "No se pudo agregar: debes ser administrador de ese grupo y de la comunidad.",
        ["Group name"] = "Nombre del grupo",
        ["Create group"] = "Crear grupo",
        ["Create group with 1 person"] = "Crear grupo con 1 persona",
        ["Create group with {n} people"] = "Crear grupo con {n} personas",
        ["Couldn’t create the group. Please try again."] = "No se pudo crear el grupo. Inténtalo de nuevo.",
        ["PEOPLE"] = "PERSONAS",
        ["Messages in the group are end-to-end encrypted. You can add more people later from the group’s info."] = "Los mensajes del grupo tienen cifrado de extremo a extremo. Puedes agregar más personas después desde la información del grupo.",
        ["Channel name"] = "Nombre del canal",
        ["Community name"] = "Nombre de la comunidad",
        ["Create channel"] = "Crear canal",
        ["Create community"] = "Crear comunidad",
        ["Couldn’t make it. Check your connection and try again."] = "No se pudo crear. Revisa tu conexión e inténtalo de nuevo.",
        ["A channel is for announcements: you post, people who follow it read and react. Share its link for people to follow. Channels aren’t end-to-end encrypted, so new followers can read what was posted before they joined."] = "Un canal es para anuncios: tú publicas, y quienes lo siguen leen y reaccionan. Comparte su enlace para que la gente lo siga. Los canales no tienen cifrado de extremo a extremo, así que los nuevos seguidores pueden leer lo publicado antes de unirse.",
        ["A community brings groups together: a club, a school, a neighborhood. It starts with an announcements channel for everyone; members can join its groups themselves."] = "Una comunidad reúne grupos: un club, una escuela, un vecindario. Empieza con un canal de anuncios para todos; los integrantes pueden unirse a sus grupos por su cuenta.",

        // Add a member to a chat or group
        ["Add people"] = "Agregar personas",
        ["Add"] = "Agregar",
        ["Add 1 person"] = "Agregar 1 persona",
        ["Add {n} people"] = "Agregar {n} personas",
        ["Couldn’t add {names}. They may have been removed from the group, or only admins can add people here. Check your connection and try again."] = "No se pudo agregar a {names}. Puede que lo hayan quitado del grupo, o que aquí solo los administradores puedan agregar personas. Revisa tu conexión e inténtalo de nuevo.",

        // Message bubbles
        ["Poll ended"] = "Encuesta finalizada",
        ["Select up to {maxSelections}"] = "Selecciona hasta {maxSelections}",
        ["Select one"] = "Selecciona una",
        ["1 vote"] = "1 voto",
        ["{voters} votes"] = "{voters} votos",
        [" (canceled)"] = " (cancelado)",
        ["Going {going}"] = "Van {going}",
        ["Not going {notGoing}"] = "No van {notGoing}",
        ["Add to calendar"] = "Agregar al calendario",
        ["Open in maps"] = "Abrir en mapas",
        ["Live location"] = "Ubicación en tiempo real",
        ["Live location ended"] = "La ubicación en tiempo real terminó",
        ["Live location · updated {n}"] = "Ubicación en tiempo real · actualizada {n}",
        ["Live location ended · last seen {n}"] = "La ubicación en tiempo real terminó · visto por última vez {n}",
        ["Live location is shared from the phone. Here it is read-only."] = "La ubicación en tiempo real se comparte desde el teléfono. Aquí es de solo lectura.",

        // Friends and add-chat lists
        ["Friend"] = "Amigo",
        ["No friends match."] = "Ningún amigo coincide.",
        ["You haven’t added any friends yet. Add someone from a chat, from a group’s members, or by finding them in New chat."] = "Aún no has agregado amigos. Agrega a alguien desde un chat, desde los miembros de un grupo o buscándolo en Chat nuevo.",
        ["Couldn’t open the chat. Please try again."] = "No se pudo abrir el chat. Inténtalo de nuevo.",

        // Voice and video calls inside chats
        ["Incoming video call"] = "Videollamada entrante",
        ["Incoming voice call"] = "Llamada de voz entrante",
        ["Answer with video"] = "Contestar con video",
        ["Answer"] = "Contestar",
        ["Missed video call"] = "Videollamada perdida",
        ["Missed voice call"] = "Llamada de voz perdida",
        ["Declined voice call"] = "Llamada rechazada",
        ["Declined video call"] = "Videollamada rechazada",
        ["Call declined"] = "Llamada rechazada",
        ["{name} didn’t answer"] = "{name} no contestó",
        ["{name} was busy"] = "{name} estaba ocupado",
        ["Cancelled voice call"] = "Llamada cancelada",
        ["Cancelled video call"] = "Videollamada cancelada",
        ["Call failed"] = "La llamada falló",
        ["📞 Call"] = "📞 Llamada",

        // Linking a computer
        ["Can't reach BrimeVex. Check your internet connection."] =
            "No se puede conectar con BrimeVex. Revisa tu conexión a internet.",
        ["Approved. Signing in and loading your chats..."] =
            "Aprobado. Iniciando sesión y cargando tus chats...",
        ["Signing in didn't work. Get a new code and try again."] =
            "No se pudo iniciar sesión. Obtén un código nuevo e inténtalo de nuevo.",

        // New chat
        ["Enter an email address, a US or Canadian phone number with its area code, or a full @username."] =
            "Escribe un correo electrónico, un número de teléfono de EE. UU. o Canadá con su código de área, o un @usuario completo.",
        ["No one on BrimeVex has {label} yet. Ask them to get the BrimeVex app (and add their number in Settings to be found by it), then message them here."] =
            "Todavía nadie en BrimeVex tiene {label}. Pídele que consiga la app de BrimeVex (y que agregue su número en Configuración para que lo encuentren), y luego escríbele aquí.",
        ["That’s you. Enter someone else’s email or number."] =
            "Ese eres tú. Escribe el correo o el número de otra persona.",
        ["To find people from this computer, sign out of it (Settings) and link it again from your phone."] =
            "Para encontrar personas desde esta computadora, cierra la sesión en ella (Ajustes) y vuelve a vincularla desde tu teléfono.",
        ["That’s a lot of searches. Please try again in a little while."] =
            "Son muchas búsquedas. Inténtalo de nuevo en un rato.",
        ["Couldn’t start the chat. Please try again."] =
            "No se pudo iniciar el chat. Inténtalo de nuevo.",

        // Add a friend, profile and chat settings
        ["Add by email, phone number or @username"] = "Agrega por correo, número de teléfono o @usuario",
        ["Add person"] = "Agregar persona",
        ["YOUR FRIENDS"] = "TUS AMIGOS",
        ["You haven’t added any friends yet."] = "Aún no has agregado amigos.",
        ["{n} chosen"] = "{n} elegidos",
        ["At most {_max} people."] = "Máximo {_max} personas.",
        ["No one on BrimeVex has {label} yet. They can sign up at brimevex.com."] = "Todavía nadie en BrimeVex tiene {label}. Puede registrarse en brimevex.com.",
        ["That’s you."] = "Ese eres tú.",
        ["{n} is in the group already."] = "{n} ya está en el grupo.",
        ["Everyone"] = "Todos",
        ["My friends"] = "Mis amigos",
        ["Nobody"] = "Nadie",
        ["Couldn’t save that just now. Check your connection and try again."] = "No se pudo guardar en este momento. Revisa tu conexión e inténtalo de nuevo.",
        ["Couldn’t load your profile. Check your connection."] = "No se pudo cargar tu perfil. Revisa tu conexión.",
        ["Not set"] = "Sin definir",
        ["About"] = "Info.",
        ["Add a few words about yourself"] = "Agrega unas palabras sobre ti",
        ["Username"] = "Nombre de usuario",
        ["Add one so people can find you without your email or number"] = "Agrega uno para que te encuentren sin tu correo ni tu número",
        ["Email: {_email}. Email and phone number are managed on your phone."] = "Correo: {_email}. El correo y el número de teléfono se administran en tu teléfono.",
        ["Your name"] = "Tu nombre",
        ["A few words about yourself"] = "Unas palabras sobre ti",
        ["Couldn’t save it just now. Please try again."] = "No se pudo guardar en este momento. Inténtalo de nuevo.",
        ["People can find you by typing @username in New chat, without your email address or phone number. They have to type all of it: there is no search."] =
            "Te pueden encontrar escribiendo @usuario en Chat nuevo, sin tu correo ni tu número de teléfono. Tienen que escribirlo completo: no hay búsqueda.",
        ["3 to 30 letters, numbers, dots or underscores, starting with a letter."] = "De 3 a 30 letras, números, puntos o guiones bajos, empezando con una letra.",
        ["Remove my username"] = "Quitar mi nombre de usuario",
        ["Your photo didn’t upload. Please try again."] = "Tu foto no se subió. Inténtalo de nuevo.",

        // Chats settings page
        ["Small"] = "Pequeño",
        ["Medium"] = "Mediano",
        ["Large"] = "Grande",
        ["This is how messages look."] = "Así se ven los mensajes.",
        ["Message text and the message box. On this computer only."] = "El texto de los mensajes y el cuadro de mensaje. Solo en esta computadora.",
        ["New quick reply"] = "Respuesta rápida nueva",
        ["Save answers you send often, like your hours or address. In a chat, type / to pick one. They’re kept on this computer."] =
            "Guarda las respuestas que envías con frecuencia, como tu horario o dirección. En un chat, escribe / para elegir una. Se guardan en esta computadora.",
        ["No quick replies yet"] = "Aún no hay respuestas rápidas",
        ["Shortcut"] = "Atajo",
        ["We’re open 9 to 5, Monday to Friday."] = "Abrimos de 9 a 5, de lunes a viernes.",
        ["You already have /{s}. Pick another shortcut."] = "Ya tienes /{s}. Elige otro atajo.",
        ["In a chat, type /{s} to use it."] = "En un chat, escribe /{s} para usarla.",
        ["Edit quick reply"] = "Editar respuesta rápida",

        // Storage and devices page
        ["Clear opened files"] = "Borrar archivos abiertos",
        ["{n} of photos, videos and files you opened (kept only to show them)"] = "{n} de fotos, videos y archivos que abriste (se guardan solo para mostrarlos)",
        ["{size} of chats on this computer (encrypted)"] = "{size} de chats en esta computadora (cifrados)",
        ["Clear opened files?"] = "¿Borrar los archivos abiertos?",
        ["Files you opened from chats are deleted from this computer. The messages stay; files open again from the server for 30 days after they were sent."] = "Los archivos que abriste desde los chats se borran de esta computadora. Los mensajes se quedan; los archivos se vuelven a abrir desde el servidor durante 30 días después de enviarse.",
        ["Kept on this computer"] = "Se guarda en esta computadora",
        ["Your chats and keys are stored encrypted for your Windows account. Signing out of this computer deletes them."] = "Tus chats y claves se guardan cifrados para tu cuenta de Windows. Al cerrar la sesión en esta computadora se borran.",
        ["Sign out everywhere else"] = "Cerrar sesión en todos los demás lugares",
        ["Sign out everywhere else?"] = "¿Cerrar sesión en todos los demás lugares?",
        ["Every other phone, computer and browser signed in to your account is signed out, and loses access to your chats. This computer stays signed in."] = "Se cierra la sesión de todos los demás teléfonos, computadoras y navegadores que usan tu cuenta, y pierden el acceso a tus chats. Esta computadora sigue con la sesión iniciada.",
        ["Sign out others"] = "Cerrar las demás sesiones",
        ["If you lost a phone, or think someone else got into your account, sign out every other device."] = "Si perdiste un teléfono, o crees que alguien más entró a tu cuenta, cierra la sesión en todos los demás dispositivos.",
        ["Devices with your chats"] = "Dispositivos con tus chats",
        ["Unnamed device"] = "Dispositivo sin nombre",
        [" (this computer)"] = " (esta computadora)",
        ["Last active {n}"] = "Última actividad: {n}",
        ["Never active"] = "Nunca activo",
        ["Sign out “{name}”?"] = "¿Cerrar la sesión de “{name}”?",
        ["It loses access to your chats at once and has to be linked again to see them."] = "Pierde el acceso a tus chats de inmediato y tiene que vincularse de nuevo para verlos.",
        ["Couldn’t load your devices. Check your connection."] = "No se pudieron cargar tus dispositivos. Revisa tu conexión.",

        // Status updates
        ["My friends except…"] = "Mis amigos, excepto…",
        ["Only share with…"] = "Compartir solo con…",
        ["Who sees my status"] = "Quién ve mi estado",
        ["Couldn’t load who sees your status. Check your connection and try again."] = "No se pudo cargar quién ve tu estado. Revisa tu conexión e inténtalo de nuevo.",
        ["HIDE MY STATUS FROM"] = "OCULTAR MI ESTADO A",
        ["SHARE MY STATUS ONLY WITH"] = "COMPARTIR MI ESTADO SOLO CON",
        ["Add friends first, then pick from them here."] = "Primero añade amigos y luego elígelos aquí.",
        ["Changes apply to your status from now on. Someone you take out stops seeing new updates; what they already saw can’t be taken back."] = "Los cambios se aplican a tu estado desde ahora. Quien quites deja de ver las novedades; lo que ya vio no se puede deshacer.",
        ["Couldn’t save. Check your connection and try again."] = "No se pudo guardar. Revisa tu conexión e inténtalo de nuevo.",
        ["Tap to add a status update"] = "Toca para agregar una actualización de estado",
        ["Opening..."] = "Abriendo...",
        ["No updates in the last 24 hours"] = "No hay actualizaciones en las últimas 24 horas",
        ["  ·  click to play"] = "  ·  haz clic para reproducir",
        ["Choose a status to watch"] = "Elige un estado para ver",
        ["Reacted to your status {emoji}"] = "Reaccionó a tu estado {emoji}",
        ["👁  No views yet"] = "👁  Aún no hay vistas",
        ["👁  Seen by {names}"] = "👁  Visto por {names}",
        ["Reaction sent"] = "Reacción enviada",
        ["Reply sent"] = "Respuesta enviada",
        ["Couldn’t send. Please try again."] = "No se pudo enviar. Inténtalo de nuevo.",
        ["Type a status"] = "Escribe un estado",
        ["Color {c}"] = "Color {c}",
        ["New status"] = "Estado nuevo",
        ["Post"] = "Publicar",
        ["A video status can be up to 60 seconds. Pick a shorter one."] = "Un estado en video puede durar hasta 60 segundos. Elige uno más corto.",
        ["Your status didn't post. Please try again."] = "Tu estado no se publicó. Inténtalo de nuevo.",
        ["Couldn’t load the inbox. Check your connection."] = "No se pudo cargar la bandeja. Revisa tu conexión.",
        ["No business groups yet. Link a group to your business in its chat info."] = "Aún no hay grupos de negocio. Vincula un grupo a tu negocio en la información de su chat.",

        // Acknowledging a support request
        ["I’m on it"] = "Me encargo",
        ["Couldn’t acknowledge it. Try again."] = "No se pudo confirmar. Inténtalo de nuevo.",
        ["Acknowledge: I’m on it"] = "Confirmar: me encargo",

        // Chat backgrounds
        ["Back"] = "Atrás",
        ["Chat backgrounds"] = "Fondos de chat",
        ["A fresh space for our conversations."] = "Un espacio nuevo para nuestras conversaciones.",
        ["This feels like us."] = "Esto se siente como nosotros.",
        ["Save backgrounds"] = "Guardar fondos",
        ["Use my default background"] = "Usar mi fondo predeterminado",

        // Settings remainder and navigation
        ["Theme"] = "Tema",
        ["Your default for every chat on this computer; a chat can have its own in its chat info. Your chats follow Windows light or dark mode; pick a background for each."] = "Tu fondo predeterminado para todos los chats en esta computadora; un chat puede tener el suyo en la información del chat. Tus chats siguen el modo claro u oscuro de Windows; elige un fondo para cada uno.",
        ["Glow intensity"] = "Intensidad del brillo",
        ["Gentle motion"] = "Movimiento suave",
        ["For animated designs (marked with a sparkle). Pauses while the window is hidden."] = "Para los diseños animados (marcados con una chispa). Se pausa mientras la ventana está oculta.",
        ["Blocked people"] = "Personas bloqueadas",
        ["You don’t see messages or invites from people you block, in any chat. They aren’t told."] = "No ves los mensajes ni las invitaciones de las personas que bloqueas, en ningún chat. No se les avisa.",
        ["Friends"] = "Amigos",
        ["Settings"] = "Configuración",
        ["Channel"] = "Canal",
        ["Muted"] = "Silenciado",
        ["Pinned"] = "Fijado",
        ["Your chats will show here."] = "Tus chats aparecerán aquí.",
        ["Chat info"] = "Información del chat",
        ["Call support"] = "Llamar a soporte",
        ["Pinned, starred, disappearing messages"] = "Mensajes fijados, destacados y temporales",
        ["Chat menu"] = "Menú del chat",
        ["Add friend"] = "Agregar amigo",
        ["Forwarded"] = "Reenviado",
        ["edited"] = "editado",
        ["Attach a photo, video or file (or drop or paste one)"] = "Adjunta una foto, un video o un archivo (o suéltalo o pégalo)",
        ["Attach"] = "Adjuntar",
        ["Emoji, GIFs and stickers"] = "Emojis, GIF y stickers",
        ["Record a voice message (click again to send)"] = "Graba un mensaje de voz (haz clic de nuevo para enviar)",
        ["Record a voice message"] = "Grabar un mensaje de voz",
        ["Close chat info"] = "Cerrar información del chat",
        ["Chat background"] = "Fondo del chat",
        ["Member options"] = "Opciones del miembro",

        // Sign-in, updates and first screens
        ["BrimeVex for Windows"] = "BrimeVex para Windows",
        ["Pick a chat to start. Your messages are end-to-end encrypted."] = "Elige un chat para empezar. Tus mensajes están cifrados de extremo a extremo.",
        ["Signed in as"] = "Sesión iniciada como",
        ["Your account"] = "Tu cuenta",
        ["Check for updates"] = "Buscar actualizaciones",
        ["BrimeVex update ready"] = "Actualización de BrimeVex lista",
        ["Version {n} is ready. Click here to restart BrimeVex and finish updating."] = "La versión {n} está lista. Haz clic aquí para reiniciar BrimeVex y terminar de actualizar.",
        ["When I close the window"] = "Al cerrar la ventana",
        ["Keep running in the system tray"] = "Seguir en la bandeja del sistema",
        ["Quit BrimeVex"] = "Salir de BrimeVex",
        ["In the tray, BrimeVex keeps getting messages and calls. Quit any time from the tray icon."] = "En la bandeja, BrimeVex sigue recibiendo mensajes y llamadas. Sal cuando quieras desde el icono de la bandeja.",
        ["Checking…"] = "Buscando…",
        ["You’re up to date"] = "Está actualizada",
        ["Version {n} is ready"] = "La versión {n} está lista",
        ["This copy wasn’t installed from brimevex.com, so it can’t update itself"] = "Esta copia no se instaló desde brimevex.com, así que no puede actualizarse sola",
        ["Couldn’t check for updates. Check your connection."] = "No se pudieron buscar actualizaciones. Revisa tu conexión.",
        ["Restart to update"] = "Reiniciar para actualizar",
        ["Your name, About, username and photo are in Profile below. Email and phone number are managed on your phone."] = "Tu nombre, Info, nombre de usuario y foto están en Perfil, abajo. El correo y el número de teléfono se administran en tu teléfono.",
        ["Privacy"] = "Privacidad",
        ["Last seen, photo, About, who adds you to groups, read receipts"] = "Última vez, foto, Info, quién te agrega a grupos, confirmaciones de lectura",
        ["See and unblock people you blocked"] = "Ve y desbloquea a las personas que bloqueaste",
        ["Start BrimeVex when Windows starts"] = "Iniciar BrimeVex al iniciar Windows",
        ["This computer"] = "Esta computadora",
        ["Messages on this computer are end-to-end encrypted and stored encrypted for your Windows account."] = "Los mensajes de esta computadora están cifrados de extremo a extremo y se guardan cifrados para tu cuenta de Windows.",
        ["Sign out of this computer"] = "Cerrar sesión en esta computadora",
        ["Search"] = "Buscar",
        ["Messages"] = "Mensajes",
        ["Searching…"] = "Buscando…",
        ["Message search isn’t available on this computer right now."] = "La búsqueda de mensajes no está disponible en esta computadora por ahora.",
        ["No messages found"] = "No se encontraron mensajes",
        ["Message not found"] = "No se encontró el mensaje",
        ["It may have been deleted, or it disappeared from this chat."] = "Puede que se haya eliminado o que haya desaparecido de este chat.",
        ["Search this chat"] = "Buscar en este chat",
        ["Type at least 2 letters. This searches the messages this computer has received or loaded."] = "Escribe al menos 2 letras. Se buscan los mensajes que esta computadora ha recibido o cargado.",
        ["Message search isn’t available on this computer right now: only the messages shown in this chat are searched."] = "La búsqueda de mensajes no está disponible en esta computadora por ahora: solo se buscan los mensajes que se muestran en este chat.",
        ["Search in this chat"] = "Buscar en este chat",
        ["{ext} file"] = "Archivo {ext}",
        ["Search friends"] = "Buscar amigos",
        ["Add a friend"] = "Agregar un amigo",
        ["Use BrimeVex on your computer"] = "Usa BrimeVex en tu computadora",
        ["1. Open BrimeVex on your phone"] = "1. Abre BrimeVex en tu teléfono",
        ["2. Go to"] = "2. Ve a",
        [", then"] = ", luego",
        ["Link a computer"] = "Vincular una computadora",
        ["3. Point your phone at this screen and approve"] = "3. Apunta tu teléfono a esta pantalla y aprueba",
        ["Your messages stay end-to-end encrypted. Your phone passes this computer the key to your chat history; the server never sees it."] = "Tus mensajes siguen cifrados de extremo a extremo. Tu teléfono le pasa a esta computadora la clave de tu historial de chats; el servidor nunca la ve.",
        ["Get a new code"] = "Obtener un código nuevo",
        ["Message someone"] = "Escribirle a alguien",
        ["Email, phone number or @username"] = "Correo, número de teléfono o @usuario",
        ["Find"] = "Buscar",
        ["Last seen and online"] = "Última conexión y en línea",
        ["If you don’t share yours, you won’t see other people’s."] = "Si no compartes la tuya, no verás la de los demás.",
        ["Profile photo"] = "Foto de perfil",
        ["Who can add me to groups"] = "Quién puede agregarme a grupos",
        ["Anyone else sends an invite you can accept."] = "Los demás te envían una invitación que puedes aceptar.",
        ["Read receipts"] = "Confirmaciones de lectura",
        ["If you turn these off, people won’t see when you’ve read their messages, and you won’t see theirs. Groups always show who has read."] = "Si las desactivas, la gente no verá cuándo leíste sus mensajes y tú no verás cuándo leen los tuyos. Los grupos siempre muestran quién ha leído.",
        ["“My friends” means the people you’ve added as friends. Your choices are saved to your account, so your phone and this computer share them."] = "“Mis amigos” son las personas que has agregado como amigos. Tus elecciones se guardan en tu cuenta, así que tu teléfono y esta computadora las comparten.",
        ["Read the privacy policy"] = "Leer la política de privacidad",
        ["Add text"] = "Agregar texto",
        ["Add photo or video"] = "Agregar foto o video",
        ["Status updates are end-to-end encrypted, seen by your friends only, and gone after 24 hours."] = "Los estados tienen cifrado de extremo a extremo, solo los ven tus amigos y desaparecen después de 24 horas.",
        ["Reply to this status"] = "Responder a este estado",
        ["Send reply"] = "Enviar respuesta",
        ["Previous"] = "Anterior",
        ["Next"] = "Siguiente",

        // Sending warnings
        ["⚠ Not sent: a security code changed"] = "⚠ No enviado: un código de seguridad cambió",
        ["⚠ Not sent: this computer isn't confirmed"] = "⚠ No enviado: esta computadora no está confirmada",
        ["Send again"] = "Enviar de nuevo",
        ["{name}'s security code changed. Check it before sending."] = "El código de seguridad de {name} cambió. Revísalo antes de enviar.",
        ["The security codes of {names} changed. Check them before sending."] = "Los códigos de seguridad de {names} cambiaron. Revísalos antes de enviar.",
        ["Security code changed"] = "El código de seguridad cambió",
        ["Send anyway"] = "Enviar de todos modos",
        ["Can't send from this computer"] = "No se puede enviar desde esta computadora",
        ["This computer isn't confirmed with your recovery key, so it can't send or read new messages. Sign out, then link it again with your phone."] = "Esta computadora no está confirmada con tu clave de recuperación, así que no puede enviar ni leer mensajes nuevos. Cierra sesión y vuelve a vincularla con tu teléfono.",
        ["This computer isn't confirmed"] = "Esta computadora no está confirmada",
        ["New messages can't be read or sent here. Sign out, then link it again with your phone."] = "Aquí no se pueden leer ni enviar mensajes nuevos. Cierra sesión y vuelve a vincularla con tu teléfono.",
    };
}
