/*
 * Represents a boolean expression as a binary tree. Its leaves hold operand strings such as
 * letters, negated letters like "!A" or the constants 0 and 1, and its inner nodes hold one of
 * nine operator tokens. Infix, Prefix and Postfix render the tree as text, and Solve evaluates the
 * postfix form on a string stack, mapping each letter A..H to a fixed position in the supplied
 * values. GetVarCount resets the static vars list and then walks the tree through GetCount, so
 * that list is shared by all nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TruthTable {
    class BoolNode {
        /// <summary>
        /// Shared by every node. GetCount records each letter already counted here so that repeats
        /// anywhere in the tree are skipped.
        /// </summary>
        private static List<char> vars = new List<char>();

        /// <summary>
        /// The operand constructor sets both to null, and every method decides between leaf and
        /// operator by testing left alone.
        /// </summary>
        private BoolNode left, right;
        /// <summary>
        /// Tokens that Solve treats as binary operators; any other postfix token is pushed as an
        /// operand.
        /// </summary>
        private static List<string> operators = new List<string>(new string[] { "&", "|", "!&", "!|", "^", "!^", "~", ">", "<" });
        private string Value;
        /// <summary>
        /// Per-node work stack for Solve. A well-formed evaluation pops its last entry, so the
        /// stack is empty for the next call.
        /// </summary>
        private Stack<string> stack = new Stack<string>();

        /********************************************
         *                                          *
         *       OPERATOR NODE CONSTRUCTOR          *
         *                                          *
         ********************************************/
        public BoolNode(string op, BoolNode l, BoolNode r) {
            left = l;
            right = r;
            Value = op;
        }

        /********************************************
         *                                          *
         *       OPERAND NODE CONSTRUCTOR           *
         *                                          *
         ********************************************/
        public BoolNode(string value) {
            left = null;
            right = null;
            Value = value;
        }

        /// <summary>
        /// Evaluates the tree for one row of inputs, with vals[0] standing for A up to vals[7] for
        /// H. For A &amp; !B the tokens are "A", "!B", "&amp;". With vals {true, false}, the &amp;
        /// pops "!B" as true and "A" as true, pushes "True", and that value is returned.
        /// </summary>
        public bool Solve(params bool[] vals) {
            // A lone operand has no operator to read it, so it is solved as "operand & 1".
            if (this.left == null) return new BoolNode("&", this, new BoolNode("1")).Solve(vals);
            string right, left;
            bool val1 = false, val2 = false;
            // Postfix separates tokens with single spaces, so splitting on ' ' yields one token
            // per operand or operator.
            string[] str = Postfix().Split(' ');

            foreach (string op in str) {
                if (operators.Contains(op)) {
                    // Right is popped first because it was pushed last. The order matters for the
                    // asymmetric > and < operators.
                    right = stack.Pop();
                    left = stack.Pop();

                    // Maps the left token to a bool. A letter reads its fixed index in vals, so
                    // that index must exist, and a leading ! negates it.
                    if (left == "A") {
                        val1 = vals[0];
                    } else if (left == "B") {
                        val1 = vals[1];
                    } else if (left == "C") {
                        val1 = vals[2];
                    } else if (left == "D") {
                        val1 = vals[3];
                    } else if (left == "!A") {
                        val1 = !vals[0];
                    } else if (left == "!B") {
                        val1 = !vals[1];
                    } else if (left == "!C") {
                        val1 = !vals[2];
                    } else if (left == "!D") {
                        val1 = !vals[3];

                    } else if (left == "E") {
                        val1 = vals[4];
                    } else if (left == "!E") {
                        val1 = !vals[4];

                    } else if (left == "F") {
                        val1 = vals[5];
                    } else if (left == "!F") {
                        val1 = !vals[5];

                    } else if (left == "G") {
                        val1 = vals[6];
                    } else if (left == "!G") {
                        val1 = !vals[6];

                    } else if (left == "H") {
                        val1 = vals[7];
                    } else if (left == "!H") {
                        val1 = !vals[7];


                    } else if (left == "0" || left == "1") {
                        val1 = left == "1";
                    } else {
                        // Anything else is an earlier result pushed as "True" or "False".
                        // Convert.ToBoolean parses that text and throws FormatException for
                        // anything else.
                        val1 = Convert.ToBoolean(left);
                    }

                    // Applies the same token-to-bool mapping to the right operand.
                    if (right == "B") {
                        val2 = vals[1];
                    } else if (right == "A") {
                        val2 = vals[0];
                    } else if (right == "C") {
                        val2 = vals[2];
                    } else if (right == "D") {
                        val2 = vals[3];
                    } else if (right == "!A") {
                        val2 = !vals[0];
                    } else if (right == "!B") {
                        val2 = !vals[1];
                    } else if (right == "!C") {
                        val2 = !vals[2];
                    } else if (right == "!D") {
                        val2 = !vals[3];

                    } else if (right == "E") {
                        val2 = vals[4];
                    } else if (right == "!E") {
                        val2 = !vals[4];

                    } else if (right == "F") {
                        val2 = vals[5];
                    } else if (right == "!F") {
                        val2 = !vals[5];

                    } else if (right == "G") {
                        val2 = vals[6];
                    } else if (right == "!G") {
                        val2 = !vals[6];

                    } else if (right == "H") {
                        val2 = vals[7];
                    } else if (right == "!H") {
                        val2 = !vals[7];


                    } else if (right == "0" || right == "1") {
                        val2 = right == "1";
                    } else {
                        val2 = Convert.ToBoolean(right);
                    }


                    // Pushes the result as text so a later operator can read it back through
                    // Convert.ToBoolean. > means left implies right, < means right implies left,
                    // and ~ is true when both sides agree.
                    switch (op) {
                        case ">":
                            stack.Push((!val1 || val2).ToString());
                            break;
                        case "<":
                            stack.Push((val1 || !val2).ToString());
                            break;
                        case "~":
                            stack.Push((!val1 && !val2 || val1 && val2).ToString());
                            break;
                        case "&":
                            stack.Push((val1 && val2).ToString());
                            break;
                        case "!&":
                            stack.Push((!(val1 && val2)).ToString());
                            break;
                        case "!|":
                            stack.Push((!(val1 || val2)).ToString());
                            break;
                        case "|":
                            stack.Push((val1 || val2).ToString());
                            break;
                        case "^":
                            stack.Push((val1 ^ val2).ToString());
                            break;
                        case "!^":
                            stack.Push((!(val1 ^ val2)).ToString());
                            break;
                    }
                } else {
                    // Operand tokens are pushed unchanged and resolved only when an operator pops
                    // them.
                    stack.Push(op);
                }
            }

            // For a well-formed tree the stack holds exactly the final result at this point.
            return Convert.ToBoolean(stack.Pop());
        }

        /// <summary>
        /// Writes each operator before its operands, with every token followed by a space, so ((A
        /// &amp; B) | C) gives "| &amp; A B C ".
        /// </summary>
        public string Prefix() {
            string str = Value + " ";
            if (left != null) //left and right are the same, no need to check both
            {
                str += left.Prefix();
                str += right.Prefix();
            }
            return str;
        }

        /// <summary>
        /// Writes the left subtree, then the right subtree, then the operator, separated by single
        /// spaces. ((A &amp; B) | C) gives "A B &amp; C |", the form Solve consumes.
        /// </summary>
        public string Postfix() {
            string str = string.Empty;
            if (left != null) {
                str += left.Postfix() + " ";
                str += right.Postfix() + " ";
            }
            str += Value;
            return str;
        }

        /// <summary>
        /// Wraps every operator node in its own parentheses, so an operator root's text starts with
        /// "(" and ends with ")", which the table printers strip.
        /// </summary>
        public string Infix() {
            string str = string.Empty;
            if (left != null) {
                str += "(" + left.Infix() + " " + Value + " " + right.Infix() + ")";
            } else {
                str += Value;
            }

            return str;
        }

        /// <summary>
        /// Clears vars before counting because GetCount depends on it starting empty. When fewer
        /// than two letters are found and the infix text contains a 0 or 1, one is added: A &amp; 1
        /// counts 1, then 2.
        /// </summary>
        public int GetVarCount() {
            vars = new List<char>();
            int count = GetCount();
            if (count < 2) {
                if (Infix().Contains("1") || Infix().Contains("0")) {
                    return ++count;
                }
            }

            return count;
        }

        /// <summary>
        /// Counts a node's letter only if it is not yet in vars. For "!X" the letter is at index 1,
        /// otherwise at index 0, so A and !A count once. Operator tokens start with a non-letter,
        /// and "!&amp;" and similar have a non-letter second character, so they add nothing.
        /// </summary>
        private int GetCount() {
            int count = 0;

            if (Value[0] == '!' && char.IsLetter(Value[1]) && !vars.Contains(Value[1])) {
                ++count;
                vars.Add(Value[1]);
            } else if (char.IsLetter(Value[0]) && !vars.Contains(Value[0])) {
                ++count;
                vars.Add(Value[0]);
            }

            // Visits both subtrees in turn. They add to the same vars, so a letter found on the
            // left is not counted again on the right.
            if (left != null) {
                count += left.GetCount();
                count += right.GetCount();
            }

            return count;
        }
    }
}
