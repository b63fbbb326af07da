/*
 * Builds truth tables for two, three and four variables, evaluates expressions over them, and
 * returns each result as printable text. The constructor fills three boolean tables, indexed
 * [variable, row], from an initializer. The table methods only format those tables. twovar,
 * threevar and fourvar read an expression as a list of characters, fold it left to right into a
 * result column, and print that column beside the variable values. A letter names a variable by
 * its offset from 'A', '~' negates the operand after it, and '.', '+' and '%' combine the running
 * result with the next operand as AND, OR and exclusive OR, with no precedence or grouping. The
 * result columns temp, tempth and tempf are instance fields kept between calls, and each is
 * overwritten in full at the start of an evaluation.
 */
using System;
using System.Collections.Generic;

namespace truthtable
{
    class truthtables
    {
        /// <summary>
        /// Values for four variables: the first index picks the variable (0 for A up to 3 for D),
        /// the second picks one of the 16 rows.
        /// </summary>
        private bool[,] four;
        /// <summary>
        /// Result column of the latest threevar call, one entry per row of three; every entry is
        /// set from the first operand before folding, so nothing carries over from an earlier call.
        /// </summary>
        private bool[] tempth;
        /// <summary>
        /// Result column of the latest fourvar call, one entry for each of the 16 rows of four.
        /// </summary>
        private bool[] tempf;
        /// <summary>
        /// Values for three variables, [variable 0..2, row 0..7].
        /// </summary>
        private bool[,] three;
        /// <summary>
        /// Result column of the latest twovar call, one entry for each of the four rows of two.
        /// </summary>
        private bool[] temp;
        /// <summary>
        /// Values for two variables, [variable 0..1, row 0..3].
        /// </summary>
        private bool[,] two;
        public truthtables()
        {
            // These three allocations are replaced below by the arrays the initializer returns;
            // the loops in this class read 4x16, 3x8 and 2x4 entries, so the returned arrays must
            // be at least that large.
            four = new bool[4, 16];
            two = new bool[2, 4];
            three = new bool[3, 8];
            // The result columns are never reassigned, so their sizes must match the row counts
            // the evaluation loops walk.
            tempf = new bool[16];
            tempth = new bool[8];
            temp = new bool[4];
            initializer i = new initializer();
            four = i.readfour();
            three = i.readthree();
            two = i.readtwo();
        }
        /// <summary>
        /// Builds a header line, then one line per row numbered from 1, with each variable's value
        /// written as True or False.
        /// </summary>
        public string twotable()
        {
            string s = "     A          B      \n";
            for (int i = 0; i < 4; i++)
            {
                s += (i + 1) + ". ";
                for (int j = 0; j < 2; j++)
                {

                    s += (two[j, i]).ToString() + "   ";
                    // "True" is one character shorter than "False", so it gets one extra space to
                    // keep the columns even: "True" plus four spaces and "False" plus three are
                    // both eight characters wide.
                    if (two[j, i])
                        s += " ";
                }
                s += "\n";
            }
            return s;
        }
        /// <summary>
        /// Same layout as twotable, with three columns over eight rows.
        /// </summary>
        public string threetable()
        {
            string s = "     A          B        C      \n";
            for (int i = 0; i < 8; i++)
            {
                s += (i + 1) + ". ";
                for (int j = 0; j < 3; j++)
                {
                    s += (three[j, i]).ToString() + "   ";
                    if (three[j, i])
                        s += " ";
                }
                s += "\n";
            }
            return s;
        }
        /// <summary>
        /// Same layout as twotable, with four columns over sixteen rows.
        /// </summary>
        public string fourtable()
        {
            string s = "       A         B         C         D      \n";
            for (int i = 0; i < 16; i++)
            {
                s += (i + 1) + ". ";
                // Rows 1 to 9 (i from 0 to 8) get two extra spaces before their values; rows 10 to
                // 16 get none.
                if (i < 9)
                    s += "  ";
                for (int j = 0; j < 4; j++)
                {
                    s += (four[j, i]).ToString() + "   ";
                    if (four[j, i])
                        s += " ";
                }
                s += "\n";
            }
            return s;
        }
        /// <summary>
        /// Evaluates a two-variable expression over all four rows at once and returns the table
        /// with an Answer column, or an error message. The list alternates operands and operators,
        /// and an operand is a letter with an optional leading '~'. The list must be non-empty,
        /// every operator must be followed by an operand, and letters must be A or B, because a
        /// letter's offset from 'A' indexes the first dimension of two. Operators apply strictly
        /// left to right, so A+B.~A gives (A OR B) AND NOT A.
        /// </summary>
        public string twovar(List<char> problem)
        {
            bool[] temp2 = new bool[4];
            // Marks that the first operand had a '~', so the loop must skip one extra position to
            // reach the first operator.
            bool not = false;
            int index = -1;
            // The first operand seeds the result column; for the list ~A, temp becomes the
            // negation of column A in all four rows.
            if (problem[0] == '~')
            {
                index = problem[1] - 'A';
                for (int i = 0; i < 4; i++)
                {
                    temp[i] = !two[index, i];
                }
                not = true;
            }
            else
            {
                index = problem[0] - 'A';
                for (int i = 0; i < 4; i++)
                {
                    temp[i] = two[index, i];
                }
            }
            // The switch always sees an operator at i. i += 2 steps over an operator and a plain
            // letter, and the extra i++ in each '~' branch covers the third character. For A.~B, i
            // starts at 1, the '.' branch reads B at index 3, i++ makes i 2, and i += 2 ends the
            // loop at 4.
            for (int i = 1; i < problem.Count; i += 2)
            {
                // With a leading '~', index 1 holds the letter, so i moves to 2. For the list ~A
                // that is already the end, and the loop stops with temp holding NOT A.
                if (not)
                {
                    i++;
                    not = false;
                    if (i >= problem.Count)
                        break;
                }
                switch (problem[i])
                {
                    // AND: a row stays true only when both the running result and the operand are
                    // true.
                    case '.':
                        // A negated operand is first copied into temp2 as its complement and then
                        // combined; the i++ afterwards accounts for the '~', so the next pass
                        // lands on the following operator.
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                temp2[j] = !two[index, j];
                            }
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] && temp2[j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] && two[index, j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                        }
                        break;
                    // OR: a row becomes true when either the running result or the operand is
                    // true.
                    case '+':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                temp2[j] = !two[index, j];
                            }
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] || temp2[j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                            i++;
                        }
                        else
                        {

                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] || two[index, j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                        }
                        break;

                    // Exclusive OR: a row is true when exactly one side is true, so true with
                    // false gives true, and true with true or false with false gives false.
                    case '%':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                temp2[j] = !two[index, j];
                            }
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] && !temp2[j])
                                    temp[j] = true;
                                else if (!temp[j] && temp2[j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 4; j++)
                            {
                                if (temp[j] && !two[index, j])
                                    temp[j] = true;
                                else if (!temp[j] && two[index, j])
                                    temp[j] = true;
                                else
                                    temp[j] = false;
                            }
                        }
                        break;
                    // Any character in an operator position other than '.', '+' or '%' ends
                    // evaluation with this message instead of a table. That includes a letter
                    // where an operator belongs, as in AB, or a '~' there, as in A~B.
                    default:
                        return "Please Enter Valid Input!!!";
                }
            }
            // The answer is printed beside the unchanged variable values, so the answer in row k
            // is the expression evaluated on row k of two.
            string s = "     A          B       Answer \n";
            for (int i = 0; i < 4; i++)
            {
                s += (i + 1) + ". ";
                for (int j = 0; j < 2; j++)
                {

                    s += (two[j, i]).ToString() + "   ";
                    if (two[j, i])
                        s += " ";
                }
                s += (temp[i]).ToString();
                s += "\n";
            }
            return s;
        }
        /// <summary>
        /// Same evaluation as twovar, over the eight rows of three, folding into tempth; letters
        /// must be A, B or C.
        /// </summary>
        public string threevar(List<char> problem)
        {
            bool[] temp2 = new bool[8];
            bool not = false;
            int index = -1;
            if (problem[0] == '~')
            {
                index = problem[1] - 'A';
                for (int i = 0; i < 8; i++)
                {
                    tempth[i] = !three[index, i];
                }
                not = true;
            }
            else
            {
                index = problem[0] - 'A';
                for (int i = 0; i < 8; i++)
                {
                    tempth[i] = three[index, i];
                }
            }
            // For ~C%A, tempth starts as NOT C, i moves from 1 to 2 to reach '%', and each row
            // becomes NOT C XOR A before i += 2 ends the loop at 4.
            for (int i = 1; i < problem.Count; i += 2)
            {
                if (not)
                {
                    i++;
                    not = false;
                    if (i >= problem.Count)
                        break;
                }
                switch (problem[i])
                {
                    case '.':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                temp2[j] = !three[index, j];
                            }
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] && temp2[j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] && three[index, j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                        }
                        break;
                    case '+':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                temp2[j] = !three[index, j];
                            }
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] || temp2[j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                            i++;
                        }
                        else
                        {

                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] || three[index, j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                        }
                        break;

                    // Exclusive OR over eight rows, with the same truth rule as in twovar.
                    case '%':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                temp2[j] = !three[index, j];
                            }
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] && !temp2[j])
                                    tempth[j] = true;
                                else if (!tempth[j] && temp2[j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 8; j++)
                            {
                                if (tempth[j] && !three[index, j])
                                    tempth[j] = true;
                                else if (!tempth[j] && three[index, j])
                                    tempth[j] = true;
                                else
                                    tempth[j] = false;
                            }
                        }
                        break;
                    default:
                        return "Please Enter Valid Input!!!";
                }
            }
            // Each of the eight lines lists A, B and C for that row, then the folded result from
            // tempth.
            string s = "     A          B         C       Answer\n";
            for (int i = 0; i < 8; i++)
            {
                s += (i + 1) + ". ";
                for (int j = 0; j < 3; j++)
                {

                    s += (three[j, i]).ToString() + "   ";
                    if (three[j, i])
                        s += " ";
                }
                s += (tempth[i]).ToString();
                s += "\n";
            }
            return s;
        }
        /// <summary>
        /// Same evaluation as twovar, over the sixteen rows of four, folding into tempf; letters
        /// must be A to D.
        /// </summary>
        public string fourvar(List<char> problem)
        {
            bool[] temp2 = new bool[16];
            bool not = false;
            int index = -1;
            if (problem[0] == '~')
            {
                index = problem[1] - 'A';
                for (int i = 0; i < 16; i++)
                {
                    tempf[i] = !four[index, i];
                }
                not = true;
            }
            else
            {
                index = problem[0] - 'A';
                for (int i = 0; i < 16; i++)
                {
                    tempf[i] = four[index, i];
                }
            }
            // Same stepping as in twovar: i lands on each operator, moving 2 past a plain operand
            // and 3 past a negated one.
            for (int i = 1; i < problem.Count; i += 2)
            {
                if (not)
                {
                    i++;
                    not = false;
                    if (i >= problem.Count)
                        break;
                }
                switch (problem[i])
                {
                    case '.':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                temp2[j] = !four[index, j];
                            }
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] && temp2[j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] && four[index, j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                        }
                        break;
                    case '+':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                temp2[j] = !four[index, j];
                            }
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] || temp2[j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                            i++;
                        }
                        else
                        {

                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] || four[index, j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                        }
                        break;

                    // Exclusive OR over sixteen rows: true only where the running result and the
                    // operand differ.
                    case '%':
                        if (problem[i + 1] == '~')
                        {
                            index = problem[i + 2] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                temp2[j] = !four[index, j];
                            }
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] && !temp2[j])
                                    tempf[j] = true;
                                else if (!tempf[j] && temp2[j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                            i++;
                        }
                        else
                        {
                            index = problem[i + 1] - 'A';
                            for (int j = 0; j < 16; j++)
                            {
                                if (tempf[j] && !four[index, j])
                                    tempf[j] = true;
                                else if (!tempf[j] && four[index, j])
                                    tempf[j] = true;
                                else
                                    tempf[j] = false;
                            }
                        }
                        break;
                    default:
                        return "Please Enter Valid Input!!!";
                }
            }
            // The header spacing here differs from fourtable's, and the row padding below is one
            // space rather than two.
            string s = "      A          B          C        D        Answer\n";
            for (int i = 0; i < 16; i++)
            {
                s += (i + 1) + ". ";
                // One space of padding lines the one-digit row numbers up with rows 10 to 16.
                if (i < 9)
                    s += " ";
                for (int j = 0; j < 4; j++)
                {

                    s += (four[j, i]).ToString() + "   ";
                    if (four[j, i])
                        s += " ";
                }
                // tempf keeps this result after the method returns, until the next fourvar call
                // overwrites it.
                s += (tempf[i]).ToString();
                s += "\n";
            }
            return s;
        }
    }
}
