using System;
using System.Collections.Generic;
using System.IO;

public class Program
{
    public static void Main(string[] args)
    {
        // Definition of instructions
        var instructions = new Dictionary<string, int>
        {
            {"NOP", 0},
            {"MOV A B", 1},
            {"MOV B A", 2},
            {"LDA", 4},
            {"LDB", 5},
            {"AND", 12},
            {"OR", 13},
            {"NOT", 14},
            {"XOR", 15}
        };


        // Read assembly code from file
        var assemblyCode = File.ReadAllText("hello_world_assembly_8bit.asm");

        // Define the file name and path
        var fileName = "hello_world_assembly_8bit.bin";
        // The output goes to the working folder, not next to the executable.
        var filePath = Path.Combine(Directory.GetCurrentDirectory(), fileName);

        // Create a FileStream object
        using var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);

        // Create a BinaryWriter object
        using var binaryWriter = new BinaryWriter(fileStream);

        // Parse assembly code
        foreach (var line in assemblyCode.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            // Trim removes the '\r' left by splitting CRLF files on '\n' alone; whitespace-only
            // lines trim to empty and are skipped.
            var trimmedLine = line.Trim();
            if (trimmedLine.Length == 0)
            {
                continue;
            }
            // Whole-line match comes first so multi-word mnemonics like "MOV A B" are found;
            // otherwise only the first word counts and operands are dropped.
            var parsedLine = instructions.ContainsKey(trimmedLine)
                ? trimmedLine
                : trimmedLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
            // Throws KeyNotFoundException for an unknown mnemonic, ending the run; the writer is
            // still closed, keeping the opcodes written before it.
            var opcode = instructions[parsedLine];

            // Write the instruction to the binary file
            byte[] bytes = BitConverter.GetBytes(opcode);
            // Each opcode is written as four bytes, least significant first; 5 becomes 05 00 00
            // 00.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            binaryWriter.Write(bytes);
        }

        // Close the BinaryWriter
        binaryWriter.Close();

        // Display a success message
        Console.WriteLine("Binary file successfully generated and saved as: " + filePath);
    }
}
