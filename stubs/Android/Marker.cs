namespace Stubs.Android { internal static class Marker { } }
