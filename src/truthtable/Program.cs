/*
 * Runs an interactive console loop. Each line read is a quit command, a help request, or an
 * expression. BoolParser normalizes the expression and builds a tree from it, and TruthTable.Print
 * prints that tree. A caught error prints a message and the loop reads the next line.
 */
using System;

namespace TruthTable
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "Truth Table";
            Console.Write(" ->");
            String expr = Console.ReadLine();
            // The first input is checked for Q, or the end of input, before the loop evaluates it.
            bool exit = expr == null || expr.ToUpper() == "Q";
            while (!exit)
            {
                // HELP and ? match in any letter case and skip parsing.
                if (expr.ToUpper() == "HELP" || expr.ToUpper() == "?")
                {
                    Console.WriteLine(Help());
                }
                else
                {
                    try
                    {
                        // A new parser is created for each line, because Parse overwrites the
                        // stored expression of the parser it runs on.
                        BoolParser parser = new BoolParser(expr);
                        Console.WriteLine();
                        TruthTable.Print(parser.Parse());
                    }
                    catch (ParseException exc)
                    {
                        Console.WriteLine("\nThere´s an Error in your Expression!");
                        Console.WriteLine(exc.Message);
                    }
                    catch (IndexOutOfRangeException exc)
                    {
                        Console.WriteLine("\nThere´s an Error in your Expression!");
                        Console.WriteLine("Probably you forgot ()?\nAnd Mind that all variables must be available in alphabetical order\ne.g.: A .. B\nnot: A .. D\n");
                        Console.WriteLine(exc.Message);
                    }
                }
                Console.WriteLine("\n\n\nExit: Q");
                Console.Write(" ->");
                expr = Console.ReadLine();
                // The quit check runs on each new line before the next evaluation. Any letter case
                // of Q, or the end of input, ends the loop.
                if (expr == null || expr.ToUpper() == "Q")
                {
                    exit = true;
                }
            }
        }

        /// <summary>
        /// Builds the text that is printed for HELP or ?, pairing each operation's name with its
        /// symbol.
        /// </summary>
        private static string Help()
        {
                return "Supported Operations: " + "\n\t" + "AND" + "\t" + "&" 
                    + "\n\t" + "OR" + "\t" + "|" 
                    + "\n\t" + "NAND" + "\t" + "!&" 
                    + "\n\t" + "NOR" + "\t" + "!|" 
                    + "\n\t" + "XNOR" + "\t" + "~" 
                    + "\n\t" + "Implication" + "\t" + ">"
                    + "\n\t" + "Conversional Implication" + "\t" + "<";
        }
    }
}
