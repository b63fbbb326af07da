/*
 * Prints a truth table for a BoolNode expression to the console. Print asks the root for its
 * variable count and passes the root to one of seven printers, one for each count from 2 to 8. The
 * header of each printer shows the column letters and the expression's infix text with its outer
 * parentheses removed, followed by a box-drawing separator. The printer then writes one row per
 * input combination, counting i upward in binary with A as the most significant bit, and ends each
 * row with root.Solve for those values. Tables for five or more variables share an 8-bit counter
 * and step it by 8, 4, 2 or 1, so the unused low bits stay zero.
 */
using System;

namespace TruthTable {
    /// <summary>
    /// All methods are static, so the table is printed without keeping any instance state between
    /// calls.
    /// </summary>
    class TruthTable {
        public TruthTable() { }

        /// <summary>
        /// Returns num copies of the horizontal box-drawing character, built by repeated
        /// concatenation. Zero or a negative num gives an empty string because the loop body never
        /// runs. The printers use it to extend the separator under the expression text.
        /// </summary>
        private static string Line(int num) {
            string line = string.Empty;
            for (int i = num; i > 0; i--) {
                line += "─";
            }

            return line;
        }

        /// <summary>
        /// Prints the 4-row table for two variables. Infix wraps an operator root in one pair of
        /// parentheses, and Substring(1, Length - 2) drops that pair before the text goes into the
        /// header and sets the separator length.
        /// </summary>
        private static void PrintTableTwoVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // Convert.ToString(i, 2) gives binary with no leading zeros ("0", "1", "10", "11"), so
            // a missing high digit is read as "0".
            for (int i = 0; i <= 3; ++i) {
                // Despite its name, varB holds the high bit of i, and varA holds the low bit.
                string varB = Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varA = Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool a = varA == "1";
                // varB goes under the A header and b is passed first to Solve, where index 0
                // stands for A, so labels and values agree. For i = 2 ("10") the row is " 1 │ 0 │
                // " with A true and B false.
                Console.WriteLine($" {varB} │ {varA} │ {root.Solve(b, a)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 8-row table for three variables, with A as the highest bit of i and C as the
        /// lowest.
        /// </summary>
        private static void PrintTableThreeVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // The binary string of i has 1 to 3 digits. Each variable reads its digit counted from
            // the right and falls back to "0" when the string is too short. For i = 5 ("101") A=1,
            // B=0, C=1; for i = 2 ("10") A=0, B=1, C=0.
            for (int i = 0; i <= 7; ++i) {
                string varA = Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                // varB is the middle bit: index 1 of a 3-digit string, index 0 of a 2-digit one,
                // otherwise zero.
                string varB = Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                // varC is the last digit at every length, so its chain ends by reading index 0
                // instead of defaulting to zero.
                string varC = Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool c = varC == "1";

                // Solve receives the values in A, B, C order, matching indexes 0 to 2 in
                // BoolNode.Solve.
                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {root.Solve(a, b, c)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 16-row table for four variables. It uses the same scheme extended to 4-digit
        /// binary strings, with A as the highest bit and D as the lowest.
        /// </summary>
        private static void PrintTableFourVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ D │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // i runs 0..15, and each nested conditional picks the digit for its bit position by
            // string length. For i = 6 ("110", length 3) A=0, B=1, C=1, D=0.
            for (int i = 0; i <= 15; ++i) {
                string varA = Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                string varB = Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varC = Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool c = varC == "1";
                // varD reads the final digit, so a one-digit string still gives its own digit
                // rather than zero.
                string varD = Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool d = varD == "1";

                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {varD} │ {root.Solve(a, b, c, d)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 32-row table for five variables using an 8-bit counter. The bound
        /// Convert.ToInt32("11111111", 2) is 255 and the step is 8, so the three low bits stay zero
        /// and A..E are bits 7..3.
        /// </summary>
        private static void PrintTableFiveVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ D │ E │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // i takes 0, 8, ..., 248, and the chains index the string as though it were padded to
            // 8 digits. For i = 40 ("101000", length 6) A=0, B=0, C=1, D=0, E=1, which is 40 / 8 =
            // 5 = 00101.
            for (int i = 0; i <= Convert.ToInt32(string.Empty.PadLeft(8, '1'), 2); i += 8) {
                string varA = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                string varB = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varC = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool c = varC == "1";
                string varD = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool d = varD == "1";
                // varE is bit 3. For i = 8 ("1000") the last branch reads index 0 as "1", and for
                // i = 0 ("0") it reads "0".
                string varE = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool e = varE == "1";

                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {varD} │ {varE} │ {root.Solve(a, b, c, d, e)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 64-row table for six variables on the same 8-bit counter. The step is 4, so
        /// bits 1 and 0 stay zero and A..F are bits 7..2.
        /// </summary>
        private static void PrintTableSixVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ D │ E │ F │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // i takes 0, 4, ..., 252, and i / 4 is the row number written out in A..F order.
            for (int i = 0; i <= Convert.ToInt32(string.Empty.PadLeft(8, '1'), 2); i += 4) {
                string varA = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                string varB = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varC = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool c = varC == "1";
                string varD = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool d = varD == "1";
                string varE = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool e = varE == "1";
                // varF is bit 2. Every nonzero multiple of 4 has at least three digits, and i = 0
                // gives "0" through index 0.
                string varF = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool f = varF == "1";

                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {varD} │ {varE} │ {varF} │ {root.Solve(a, b, c, d, e, f)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 128-row table for seven variables. The 8-bit counter steps by 2, so bit 0
        /// stays zero and A..G are bits 7..1.
        /// </summary>
        private static void PrintTableSevenVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ D │ E │ F │ G │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼───┼───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // For i = 6 ("110") the chains give A..E = 0, F = 1, G = 1, matching row number i / 2
            // = 3, written as 0000011.
            for (int i = 0; i <= Convert.ToInt32(string.Empty.PadLeft(8, '1'), 2); i += 2) {
                string varA = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                string varB = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varC = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool c = varC == "1";
                string varD = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool d = varD == "1";
                string varE = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool e = varE == "1";
                string varF = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool f = varF == "1";
                // varG is bit 1 and falls back to index 0 only for a one-digit string; because i
                // is even, that happens only at i = 0.
                string varG = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[6].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool g = varG == "1";
                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {varD} │ {varE} │ {varF} │ {varG} │ {root.Solve(a, b, c, d, e, f, g)}");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Prints the 256-row table for eight variables. The counter steps by 1, so bits 7 down to
        /// 0 of i become A through H.
        /// </summary>
        private static void PrintTableEightVars(BoolNode root) {
            //prints the equation
            Console.WriteLine(" A │ B │ C │ D │ E │ F │ G │ H │ " + root.Infix().Substring(1, root.Infix().Length - 2));

            //print a line after the equation with the same length as the equation
            Console.WriteLine("───┼───┼───┼───┼───┼───┼───┼───┼──" + Line(root.Infix().Substring(1, root.Infix().Length - 2).Length));

            // i runs 0..255, and its binary string has 1 to 8 digits. Each chain reads the digit
            // at its fixed bit position, or "0" when the string is shorter.
            for (int i = 0; i <= Convert.ToInt32(string.Empty.PadLeft(8, '1'), 2); ++i) {
                string varA = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool a = varA == "1";
                string varB = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool b = varB == "1";
                string varC = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool c = varC == "1";
                string varD = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool d = varD == "1";
                string varE = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool e = varE == "1";
                string varF = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool f = varF == "1";
                string varG = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[6].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[0].ToString() : "0";
                bool g = varG == "1";
                // varH is bit 0, the last digit of the string. For i = 1 ("1") H is "1" and every
                // other column is "0".
                string varH = Convert.ToString(i, 2).Length > 7 ? Convert.ToString(i, 2)[7].ToString() : Convert.ToString(i, 2).Length > 6 ? Convert.ToString(i, 2)[6].ToString() : Convert.ToString(i, 2).Length > 5 ? Convert.ToString(i, 2)[5].ToString() : Convert.ToString(i, 2).Length > 4 ? Convert.ToString(i, 2)[4].ToString() : Convert.ToString(i, 2).Length > 3 ? Convert.ToString(i, 2)[3].ToString() : Convert.ToString(i, 2).Length > 2 ? Convert.ToString(i, 2)[2].ToString() : Convert.ToString(i, 2).Length > 1 ? Convert.ToString(i, 2)[1].ToString() : Convert.ToString(i, 2)[0].ToString();
                bool h = varH == "1";
                // Eight values are passed here, so indexes 0 to 7 cover every letter A..H that
                // BoolNode.Solve maps.
                Console.WriteLine($" {varA} │ {varB} │ {varC} │ {varD} │ {varE} │ {varF} │ {varG} │ {varH} │ {root.Solve(a, b, c, d, e, f, g, h)}");
            }

            Console.WriteLine();
        }
        
        /// <summary>
        /// Chooses a printer by root.GetVarCount(), which counts distinct letters and may add one
        /// for a 0 or 1 constant. Each printer passes exactly that many values to Solve.
        /// </summary>
        public static void Print(BoolNode root) {
            switch (root.GetVarCount()) {
                case 2:
                    PrintTableTwoVars(root);
                    break;
                case 3:
                    PrintTableThreeVars(root);
                    break;
                case 4:
                    PrintTableFourVars(root);
                    break;
                case 5:
                    PrintTableFiveVars(root);
                    break;

                case 6:
                    PrintTableSixVars(root);
                    break;

                case 7:
                    PrintTableSevenVars(root);
                    break;

                case 8:
                    PrintTableEightVars(root);
                    break;

                // Counts of 0, 1 and anything above 8 print nothing.
                default:
                    break;
            }
        }

    }
}
