using System.Linq;
using Microsoft.UI.Xaml.Media;
using System.Text.RegularExpressions;
using BrimeVex.Windows.Services;
namespace BrimeVex.Windows.Models;

/// <summary>Normalizes typed input into a target for starting a chat.</summary>
internal static partial class Contacts
{
[GeneratedRegex(@"^[^\s@]+@[^\s@]+\.[^\s@]+$")]
private static partial Regex EmailShape();

/// <summary>Lowercases the input; returns null unless it has the local@host.tld shape.</summary>
public static string? CleanEmail(string input)
{
string mail = input.Trim().ToLowerInvariant();                            // Drop surrounding whitespace
return EmailShape().IsMatch(mail) ? mail : null;
}

/// <summary>Accepts a North American number, optionally with a leading +1; returns it as +1 followed by ten digits.</summary>
public static string? CleanPhone(string input)
{
string raw = input.Trim();
// Inputs longer than 32 characters are refused before any digit scanning.
if (raw.Length == 0 || raw.Length > 32)
return null;
// Letters and '@' reject the input outright, so a username or address never slips through as
// digits.
if (raw.Any(ch => ch is '@' || char.IsLetter(ch)))
return null;
string digits = new(raw.Where(char.IsAsciiDigit).ToArray());              // Strip punctuation and spaces
// The '+' check runs before the 11-digit trim, so "+44 20..." fails here instead of passing as ten
// local digits.
if (raw.StartsWith('+') && !digits.StartsWith('1'))
return null;                                                              // Only the +1 country code is accepted
if (digits.Length == 11 && digits.StartsWith('1'))
digits = digits[1..];                                                     // Drop the leading country code
// After dropping a leading 1, a valid number has exactly 10 digits; 0 and 1 are checked at index 0
// (area code) and index 3 (exchange).
bool nanpa = digits.Length == 10
&& digits[0] is not '0' and not '1'
&& digits[3] is not '0' and not '1';                                  // Area code and exchange may not start with 0 or 1
return nanpa ? "+1" + digits : null;
}

/// <summary>Formats a +1 number as (NNN) NNN-NNNN; other values are returned unchanged.</summary>
public static string ShowPhone(string e164)
{
// Only "+1" plus exactly ten ASCII digits is reformatted, e.g. "+12125550123" becomes "(212)
// 555-0123".
if (e164.Length != 12
|| !e164.StartsWith("+1")
|| !e164[2..].All(char.IsAsciiDigit))
return e164;
return $"({e164.Substring(2, 3)}) {e164.Substring(5, 3)}-{e164[8..]}";
}

/// <summary>A chat target: an e-mail address, a phone number or a username, with its display label.</summary>
public sealed record Contact(string? Email, string? Phone, string Label, string? Username = null);

/// <summary>Tries e-mail, then username, then phone; returns null if the input fits none of them.</summary>
public static Contact? Clean(string input)
{
// Order matters: e-mail comes first, and username is tried before phone.
string? mail = CleanEmail(input);
if (mail is not null)
return new Contact(mail, null, mail);
// The username Contact keeps the bare name, and its label gets an "@" prefix.
string? username = AccountsApi.CleanUsername(input, true);
if (username is not null)
return new Contact(null, null, "@" + username, username);
string? phone = CleanPhone(input);
return phone is null ? null : new Contact(null, phone, ShowPhone(phone));
}
}

/// <summary>Contact card data: name, user id and optional phone.</summary>
public sealed record ContactCard(string Name, string UserId, string? Phone);

/// <summary>One reaction under a message. Mine marks a reaction the current user also made, which gets an outline.</summary>
public sealed record ReactionChip(string Key, int Count, bool Mine, string Who)
{
/// <summary>
/// A count of 1 or less shows the key alone; a count of 3 gives "key 3".
/// </summary>
public string Label => Count > 1 ? $"{Key} {Count}" : Key;
/// <summary>
/// Throws if the KxBlue resource is missing from application resources.
/// </summary>
public Brush? Outline => Mine ? (Brush)Microsoft.UI.Xaml.Application.Current.Resources["KxBlue"] : null;
}
