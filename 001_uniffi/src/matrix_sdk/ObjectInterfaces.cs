/*
 * Declares an interface whose single method returns a login URL string.
 */
namespace uniffi.matrix_sdk;

internal interface IOAuthAuthorizationData {
    string LoginUrl();
}
