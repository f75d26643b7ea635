namespace braneTra.Stubs.ServicesHost { public static class Program { public static void Main() { } } }
