/*
 * Runs the program's real entry point with scripted input lines and reads back everything it
 * printed. Run feeds the lines, invokes the entry point and returns the captured text. Rows counts
 * result cells to tell how many table rows were printed. The tests check table layout and values,
 * word aliases, help text, error hints and the quit command.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace TruthTable.Tests
{
    /// <summary>
    /// Drives the program through its own entry point with the console redirected. The tests of
    /// one class run one after another, so they do not share the console at the same time.
    /// </summary>
    public class ProgramTests
    {
        private static string Run(params string[] lines)
        {
            var output = new StringWriter();
            // The trailing newline completes the last line, so the final "q" is read like any
            // other command.
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            // The entry point is static, so it is invoked with a null target and an empty argument
            // array.
            typeof(BoolNode).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        private static int Rows(string output)
        {
            // Only result cells hold True or False after "│ ", while header cells hold variable
            // names, so this counts data rows.
            return Regex.Matches(output, "│ (True|False)").Count;
        }

        [Fact]
        public void SymbolExpressionPrintsItsTable()
        {
            string output = Run("A & B", "q");
            Assert.Contains(" A │ B │ A & B", output);
            // Rows run in binary order with A as the most significant bit.
            Assert.Contains(" 0 │ 0 │ False\n 0 │ 1 │ False\n 1 │ 0 │ False\n 1 │ 1 │ True\n", output);
            Assert.Equal(4, Rows(output));

            output = Run("A | B | C | D | E", "q");
            // Five variables give 2^5 = 32 rows, and the header shows the chain grouped from the
            // left.
            Assert.Contains(" A │ B │ C │ D │ E │ (((A | B) | C) | D) | E", output);
            Assert.Equal(32, Rows(output));
            // An OR chain is false only in the all-zero row.
            Assert.Single(Regex.Matches(output, "│ False"));
            Assert.Contains(" 0 │ 0 │ 0 │ 0 │ 0 │ False", output);
            Assert.Contains(" 0 │ 0 │ 0 │ 0 │ 1 │ True", output);
        }

        [Fact]
        public void BracketsGroup()
        {
            string output = Run("(A|B)&(C|D)", "q");
            Assert.Contains(" A │ B │ C │ D │ (A | B) & (C | D)\n", output);
            Assert.Contains(" 0 │ 0 │ 1 │ 1 │ False", output);
            Assert.Contains(" 0 │ 1 │ 0 │ 0 │ False", output);
            Assert.Contains(" 1 │ 0 │ 0 │ 1 │ True", output);
            // A|B and C|D are each true in 3 of their 4 cases, so 3 × 3 = 9 of the 16 rows are
            // true.
            Assert.Equal(9, Regex.Matches(output, "│ True").Count);
        }

        [Fact]
        public void WordOperatorsGiveTheTablesOfTheirSymbols()
        {
            // Whole outputs are compared, so lowercase words must also print the symbol form in
            // the header.
            Assert.Equal(Run("A !& B", "q"), Run("a nand b", "q"));
            Assert.Equal(Run("A ^ B", "q"), Run("a xor b", "q"));
            Assert.Equal(Run("A & 1", "q"), Run("A & TRUE", "q"));
            Assert.Equal(Run("A & C > B", "q"), Run("a & c implies b", "q"));
            Assert.Contains(" 1 │ 1 │ False", Run("a nand b", "q"));
        }

        [Fact]
        public void HelpAndQuestionMarkListTheOperators()
        {
            foreach (string command in new[] { "help", "?" })
            {
                string output = Run(command, "q");
                Assert.Contains("Supported Operations:", output);
                Assert.Contains("NAND\t!&", output);
                Assert.Contains("Conversional Implication\t<", output);
                // A count of zero shows that help prints no table.
                Assert.Equal(0, Rows(output));
            }
        }

        [Fact]
        public void VariablesOutOfOrderPrintTheHintAndPromptAgain()
        {
            string output = Run("A & C", "q");
            Assert.Contains("There´s an Error in your Expression!", output);
            Assert.Contains("Probably you forgot ()?", output);
            // The output stops at the new prompt, so the "q" that follows exits without printing
            // more.
            Assert.EndsWith("Exit: Q\n ->", output);
        }

        [Fact]
        public void InvalidInputPrintsTheErrorAndPromptsAgain()
        {
            string output = Run("", "xyz", "q");
            Assert.Equal(2, Regex.Matches(output, "There´s an Error in your Expression!").Count);
            // The rejected text is echoed in upper case, and an empty line leaves nothing after
            // the colon.
            Assert.Contains("Invalid Expression: \n", output);
            Assert.Contains("Invalid Expression: XYZ\n", output);
            Assert.EndsWith("Exit: Q\n ->", output);
        }

        [Fact]
        public void QAfterATableEndsTheProgram()
        {
            string output = Run("A | B", "q", "A & B");
            // Only two prompts appear, so the input after "q" is never read and only the first
            // table is printed.
            Assert.Equal(2, Regex.Matches(output, " ->").Count);
            Assert.Equal(4, Rows(output));
        }
    }
}
