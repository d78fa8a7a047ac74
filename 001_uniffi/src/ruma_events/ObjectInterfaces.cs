/*
 * Declares an empty interface, with no members, in the ruma_events namespace.
 */
namespace uniffi.ruma_events;

internal interface IPrivateString {
}
