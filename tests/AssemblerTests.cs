using System.Collections.Generic;
using System.IO;
using Xunit;

public class AssemblerTests
{
    // Main reads and writes in the working folder, so each test runs in a fresh one.
    private static void RunIn(string asm)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Directory.SetCurrentDirectory(folder);
        File.WriteAllText("hello_world_assembly_8bit.asm", asm);
        Program.Main(new string[0]);
    }

    [Fact]
    public void AssemblesEachLineToFourLittleEndianBytes()
    {
        RunIn("LDB 9\r\nMOV B A\r\n   \r\nOR\r\nXOR\r\n");
        Assert.Equal(new byte[] { 5, 0, 0, 0, 2, 0, 0, 0, 13, 0, 0, 0, 15, 0, 0, 0 },
            File.ReadAllBytes("hello_world_assembly_8bit.bin"));
    }

    [Fact]
    public void UnknownMnemonicEndsTheRun()
    {
        Assert.Throws<KeyNotFoundException>(() => RunIn("NOP\nJMP 3\n"));
    }
}
