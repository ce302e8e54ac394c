/*
 * Compresses and restores files with a Huffman code over byte values, and can also write the code
 * tree as Graphviz dot text. Main picks one of three jobs from the arguments. Every job counts
 * bytes with Count and turns the counts into a tree with Build, so the same counts always give the
 * same tree. Encode stores the counts as a header, and Decode rebuilds the tree from that header
 * before walking it bit by bit. Exit code 0 means success, 1 a wrong call and 2 any exception,
 * such as a missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace haffman_method
{
    /// <summary>
    /// One tree node. A leaf carries its byte in Symbol; an inner node keeps Symbol at -1 and has
    /// both children. Weight is the byte's count, or the sum of the children's weights.
    /// </summary>
    class Node
    {
        public int Weight;
        public int Symbol = -1;
        public Node Zero;
        public Node One;
    }

    static class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length == 3 && args[0] == "-encode")
                {
                    Encode(args[1], args[2]);
                }
                else if (args.Length == 3 && args[0] == "-decode")
                {
                    Decode(args[1], args[2]);
                }
                else if (args.Length == 4 && args[0] == "-tree" && (args[3] == "S" || args[3] == "N"))
                {
                    // Tree mode reads the input, renders the dot text in memory and writes it in
                    // one call. S labels leaves with characters, N with numbers.
                    File.WriteAllText(args[2], DrawTree(File.ReadAllBytes(args[1]), args[3] == "S"));
                }
                else
                {
                    Console.Error.WriteLine("Використання: haffman_method.exe -encode|-decode <вхідний файл> <вихідний файл> | -tree <вхідний файл> <вихідний файл> S|N");
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Only the exception's message is printed. Exit code 2 sets these failures apart
                // from the usage error's 1.
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
        }

        static int[] Count(byte[] data)
        {
            int[] counts = new int[256];
            foreach (byte b in data)
            {
                counts[b]++;
            }
            return counts;
        }

        // Builds the Huffman tree of the byte counts, or null when there are none. Ties go to the
        // earlier node, so that the same counts always give the same tree.
        static Node Build(int[] counts)
        {
            List<Node> nodes = new List<Node>();
            for (int i = 0; i < counts.Length; i++)
            {
                if (counts[i] > 0)
                {
                    nodes.Add(new Node { Weight = counts[i], Symbol = i });
                }
            }
            // Each round merges the two lightest nodes and appends the result at the end of the
            // list, so it loses ties to nodes already there. Example: counts a=2, quote=1 and
            // backslash=1 first merge the two ones into a node of weight 2, then merge a with it,
            // giving a=0, quote=10 and backslash=11.
            while (nodes.Count > 1)
            {
                Node zero = TakeLightest(nodes);
                Node one = TakeLightest(nodes);
                nodes.Add(new Node { Weight = zero.Weight + one.Weight, Zero = zero, One = one });
            }
            return nodes.Count > 0 ? nodes[0] : null;
        }

        static Node TakeLightest(List<Node> nodes)
        {
            int lightest = 0;
            for (int i = 1; i < nodes.Count; i++)
            {
                // Strictly less keeps the first of equal weights, which is what makes ties go to
                // the earlier node.
                if (nodes[i].Weight < nodes[lightest].Weight)
                {
                    lightest = i;
                }
            }
            Node node = nodes[lightest];
            nodes.RemoveAt(lightest);
            return node;
        }

        // A tree of a single leaf gives that byte the empty code: its count alone restores it.
        static void SetCodes(Node node, string code, string[] codes)
        {
            // Build gives every inner node both children, so the recursion needs no null check.
            if (node.Symbol >= 0)
            {
                codes[node.Symbol] = code;
                return;
            }
            // Zero appends 0 and One appends 1, matching the bit Decode reads to choose a child.
            SetCodes(node.Zero, code + "0", codes);
            SetCodes(node.One, code + "1", codes);
        }

        // The encoded file holds the 256 byte counts, then the codes of the bytes packed from the
        // highest bit down, the last byte padded with zeros.
        static void Encode(string inputPath, string outputPath)
        {
            byte[] data = File.ReadAllBytes(inputPath);
            int[] counts = Count(data);
            string[] codes = new string[256];
            Node root = Build(counts);
            // An empty input has no tree and leaves every code null. The packing loop below then
            // visits no byte.
            if (root != null)
            {
                SetCodes(root, "", codes);
            }
            using (BinaryWriter writer = new BinaryWriter(File.Create(outputPath)))
            {
                // BinaryWriter writes each count as four little-endian bytes, so the header is
                // always 1024 bytes, even for an empty input.
                foreach (int count in counts)
                {
                    writer.Write(count);
                }
                int bits = 0, used = 0;
                foreach (byte b in data)
                {
                    foreach (char bit in codes[b])
                    {
                        // Shift binds tighter than OR, so the new bit enters at the lowest place
                        // and earlier bits move up. After eight bits the byte is written.
                        bits = bits << 1 | (bit - '0');
                        if (++used == 8)
                        {
                            writer.Write((byte)bits);
                            bits = used = 0;
                        }
                    }
                }
                if (used > 0)
                {
                    // The leftover bits move to the top of the byte; three bits 101 become
                    // 10100000. Decode stops after the counted number of bytes, so the zero
                    // padding is never read as code.
                    writer.Write((byte)(bits << (8 - used)));
                }
            }
        }

        // Writes the tree that Encode builds in Graphviz's dot language: inner nodes show their
        // weight, leaves their byte as a character (symbols) or as its decimal value.
        static string DrawTree(byte[] data, bool symbols)
        {
            StringBuilder dot = new StringBuilder("digraph tree\n{\n");
            Node root = Build(Count(data));
            if (root != null)
            {
                // Ids are handed out in preorder, so the root is n0 and a node's whole Zero
                // subtree is numbered before its One subtree.
                int next = 0;
                DrawNode(root, dot, symbols, ref next);
            }
            return dot.Append("}\n").ToString();
        }

        static int DrawNode(Node node, StringBuilder dot, bool symbols, ref int next)
        {
            int id = next++;
            if (node.Symbol >= 0)
            {
                // A byte cast to char gives the character with that code point. Backslash and
                // double quote are escaped because they would break the quoted dot label; byte 34
                // becomes a backslash followed by a quote.
                string label = symbols ? ((char)node.Symbol).ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") : node.Symbol.ToString();
                dot.AppendFormat("n{0} [shape=box, label=\"{1}\"];\n", id, label);
                return id;
            }
            dot.AppendFormat("n{0} [label=\"{1}\"];\n", id, node.Weight);
            // The child is drawn first and returns its id, so the child's node line comes before
            // the edge that points to it.
            dot.AppendFormat("n{0} -> n{1} [label=\"0\"];\n", id, DrawNode(node.Zero, dot, symbols, ref next));
            dot.AppendFormat("n{0} -> n{1} [label=\"1\"];\n", id, DrawNode(node.One, dot, symbols, ref next));
            return id;
        }

        static void Decode(string inputPath, string outputPath)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(inputPath)))
            {
                int[] counts = new int[256];
                // A long sum of 256 int counts cannot overflow. It holds the number of bytes still
                // to write.
                long left = 0;
                for (int i = 0; i < counts.Length; i++)
                {
                    // Reads the 256 counts in the order Encode wrote them, so Build yields the
                    // identical tree.
                    left += counts[i] = reader.ReadInt32();
                }
                Node root = Build(counts);
                using (FileStream output = File.Create(outputPath))
                {
                    int bits = 0, used = 0;
                    for (; left > 0; left--)
                    {
                        Node node = root;
                        // A single-leaf root skips this loop, so that byte is written count times
                        // without reading any code bits. Otherwise each pass follows bits from the
                        // root down to a leaf.
                        while (node.Symbol < 0)
                        {
                            // A new byte is read only when all eight bits of the previous one are
                            // used. Bits are taken from the highest down, as Encode packed them.
                            if (used == 0)
                            {
                                bits = reader.ReadByte();
                                used = 8;
                            }
                            used--;
                            node = (bits >> used & 1) == 0 ? node.Zero : node.One;
                        }
                        output.WriteByte((byte)node.Symbol);
                    }
                }
            }
        }
    }
}
