// Stand-in for the running game: a memory image for the library's file access. Test tooling
// only, not part of the product.
//
// Usage: GameImage <input.txt> <output.img>   (the input format is described in GameImageWriter.cs)
using System;
using System.IO;

namespace GameImage
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GameImage <input.txt> <output.img>");
                return 2;
            }
            try
            {
                GameImageWriter.Write(File.ReadAllText(args[0]), args[1]);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameImage: " + e.Message);
                return 1;
            }
        }
    }
}
