namespace Stubs.Packages { internal static class Marker { } }
