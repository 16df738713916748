/*
 * Evaluates and checks simple arithmetic expressions built from non-negative decimal numbers
 * joined by '+' and '*'. getCount parses the string one character at a time into operand and
 * operator arrays, folds each multiplication into its right-hand operand and then sums the
 * remaining values, so '*' binds tighter than '+'. Any malformed input returns -1, which no real
 * result can equal because nothing here can produce a negative value. isOK decides whether one
 * more key may be appended to an expression as it is typed.
 */
using System;

namespace Calculator
{
    public class MyCalculator
    {
        /// <summary>
        /// Accepts digits, '+', '*', '.' and the backspace character, and rejects every other
        /// character.
        /// </summary>
        private bool keyisok(char keychar)
        {
            if ((keychar < '0' || keychar > '9') && keychar != '*' && keychar != '+' && keychar != '.' && keychar != '\b')
            {
                return false;
            }
            else
                return true;
        }
        private bool isnumber(char keychar)
        {
            if ((keychar < '0' || keychar > '9'))
            {
               return false;
            }
            else
                return true;
        }

        public double getCount(string expression)
        {
            // status is 0 before the first character, 1 inside a number, 2 right after a decimal
            // point and 3 right after an operator; last indexes the current operand and symbol the
            // next free operator slot.
            int status = 0;
            int last = 0;
            int i = 0, j = 0, k = 0;
            // These fixed sizes hold at most 100 operands and 100 operators.
            double[] result = new double[100];
            int[] sign = new int[100];
            int symbol = 0;
            int len = expression.Length;
            if (expression == "")
            {
                return -1;
            }
            // The empty check above has to run first so that expression[len - 1] is never read on
            // an empty string; an expression ending in anything but a digit is rejected.
            if (!isnumber(expression[len - 1]) || len <= 0)
            {
                return -1;
            }
            
            for (i = 0; i < len; i++)
            {
                if (keyisok(expression[i]))
                {
                    if (status == 0)
                    {
                        if (isnumber(expression[i]))
                        {
                            status = 1;
                            result[last] = expression[i] - '0';
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (status == 1)
                    {
                        if (isnumber(expression[i]))
                        {
                            // k is 0 while reading the integer part; otherwise it is one more than
                            // the number of fraction digits already read, so the next digit is
                            // divided by 10^k.
                            if (k == 0)
                            {
                                result[last] = result[last] * 10 + (expression[i] - '0');
                            }
                            else
                            {
                                // For "2.35": the '.' sets k to 1, '3' adds 3/10 in the status 2
                                // branch, k becomes 2, and then '5' adds 5/100 here.
                                int divisor = 1;
                                for (j = 0; j < k; j++)
                                {
                                    divisor = divisor * 10;
                                }
                                result[last] = result[last] + (double)(expression[i] - '0') / divisor;
                                k++;
                            }
                        }
                        else if (expression[i] == '.')
                        {
                            status = 2;
                            // A second '.' in the same number finds k already nonzero and fails; k
                            // is reset only after an operator.
                            if (k == 0)
                            {
                                k = 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            // An operator closes the current operand. '+' is recorded as 1, and
                            // any other accepted non-digit is recorded as 2, which the evaluation
                            // pass treats as multiplication.
                            last++;
                            if (expression[i] == '+')
                            {
                                sign[symbol] = 1;
                            }
                            else
                            {
                                sign[symbol] = 2;
                            }
                            symbol++;
                            status = 3;
                            k = 0;
                        }
                    }
                    else if (status == 2)
                    {
                        if (isnumber(expression[i]))
                        {
                            int divisor = 1;
                            for (j = 0; j < k; j++)
                            {
                                divisor *= 10;
                            }
                            result[last] = result[last] + (double)(expression[i] - '0') / divisor;
                            k++;
                            status = 1;
                        }
                        else
                        {
                            return -1;
                        }                        
                    }
                    else if (status == 3)
                    {
                        if (isnumber(expression[i]))
                        {
                            status = 1;
                            result[last] = expression[i] - '0';
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                        return -1;

                }
                else
                {
                    return -1;
                }
            }
            // A lone number is returned as parsed, without the three-decimal rounding applied
            // below.
            if (last < 1)
            {
                return result[0];
            }
            // Each multiplication moves the running product into the right operand and zeroes the
            // left one. For "2+3*4" the values are result [2,3,4] and sign [1,2]. At j=1,
            // result[2] becomes 12 and result[1] becomes 0, so the sum below gives 14.
            for (j = 0; j < last; j++)
            {
                if (sign[j] != 1 && sign[j] != 2)
                {
                    break;
                }
                else
                {
                    if (sign[j] == 2)
                    {
                        result[j + 1] = result[j] * result[j + 1];
                        result[j] = 0;
                    }
                }
            }
            double s = 0.0;
            for (i = 0; i <= last; i++)
            {
                s = s + result[i];
            }
            // Rounds the sum to three decimal places by formatting it and parsing it back.
            s = Convert.ToDouble(s.ToString("0.000"));
            return s;
        }

        /// <summary>
        /// The first character must be a digit. Each non-digit key must follow a digit, and one
        /// number may hold at most one '.'.
        /// </summary>
        public bool isOK(String expression, char keychar)
        {
            int len = expression.Length;
            if (!keyisok(keychar) || (len <= 0 && !isnumber(keychar)))
            {
                return false;
            }
            else if (!isnumber(keychar))
            {
                // Every other accepted non-digit, including backspace, is allowed only directly
                // after a digit, so two operators cannot appear in a row.
                if (keychar == '.')
                {
                    if (!isnumber(expression[len-1]))
                    {
                        return false;
                    }
                    // Scans back to the nearest non-digit. If that is an operator, the current
                    // number has no point yet and '.' is allowed; if it is '.', a second point is
                    // refused. If all characters are digits, the final return allows it.
                    for(int j = len - 1; j >= 0; j--)
                    {                        
                        if (!isnumber(expression[j]))
                        {
                            if (expression[j] != '.')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }                        
                    }   
                }
                else
                    if (isnumber(expression[len - 1]))
                    {
                        return true;
                    }
                    else
                        return false;
         
            }
            return true;
        }
    }
}
