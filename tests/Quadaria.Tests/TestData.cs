using System.IO;

namespace Quadaria.Tests
{
    /// <summary>
    /// Paths of the tables under Data/, copied beside the test assembly into TestData/.
    /// </summary>
    static class TestData
    {
        public static string Path(string name)
        {
            string dir = System.IO.Path.GetDirectoryName(typeof(TestData).Assembly.Location);
            return System.IO.Path.Combine(dir, "TestData", name);
        }
    }
}
