using System;

namespace Calculator
{
    public class MyCalculator
    {
        private bool keyisok(char keychar)
        {
            if ((keychar < '0' || keychar > '9') && keychar != '*' && keychar != '+' && keychar != '.' && keychar != (char)8)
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
            int status = 0;
            int temp = 0;
            int i = 0, j = 0, k = 0;
            double[] result = new double[100];
            int[] sign = new int[100];
            int symbol = 0;
            int len = expression.Length;
            if (expression == "")
            {
                return -1;
            }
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
                            result[temp] = (int)((int)expression[i] - 48);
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
                            if (k == 0)
                            {
                                result[temp] = result[temp] * 10 + (int)((int)expression[i] - 48);
                            }
                            else
                            {
                                int yu = 1;
                                for (j = 0; j < k; j++)
                                {
                                    yu = yu * 10;
                                }
                                result[temp] = result[temp] + (double)((double)((int)expression[i] - 48) / (double)yu);
                                k++;
                            }
                        }
                        else if (expression[i] == '.')
                        {
                            status = 2;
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
                            temp++;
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
                            int yu = 1;
                            for (j = 0; j < k; j++)
                            {
                                yu *= 10;
                            }
                            result[temp] = result[temp] + (double)((double)((int)expression[i] - 48) / (double)yu);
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
                            result[temp] = (int)((int)expression[i] - 48);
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
            if (temp < 1)
            {
                return result[0];
            }
            for (j = 0; j < temp; j++)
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
            for (i = 0; i <= temp; i++)
            {
                s = s + result[i];
            }
            s = (double)Convert.ToDouble(Convert.ToDouble(s).ToString("0.000"));
            return s;
        }

        public bool isOK(String expression, char keychar)
        {
            int temp = expression.Length;
            if (!keyisok(keychar) || (temp <= 0 && !isnumber(keychar)))
            {
                return false;
            }
            else if (!isnumber(keychar))
            {
                if (keychar == '.')
                {
                    if (!isnumber(expression[temp-1]))
                    {
                        return false;
                    }
                    for(int j = temp - 1; j >= 0; j--)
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
                    if (isnumber(expression[temp - 1]))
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
