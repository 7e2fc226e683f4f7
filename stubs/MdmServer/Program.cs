namespace MdmServer { static class Program { static void Main() { } } }
