/*
 * xUnit tests of MyCalculator. getCount evaluates a keypad expression of numbers, '+' and '*', and
 * isOK decides whether a key may be appended to an expression being typed.
 */
using Calculator;
using Xunit;

public class CalculatorTests
{
    /// <summary>
    /// xUnit creates a new test-class instance for each test, so each test gets its own calculator.
    /// </summary>
    MyCalculator calculator = new MyCalculator();

    [Fact]
    public void EvaluatesAKeypadExpression()
    {
        Assert.Equal(7.5, calculator.getCount("1.5+2*3"));
    }

    /// <summary>
    /// '*' binds before '+', so 1+2*3+4*5 is 1+6+20 = 27. 0.0006 becomes 0.001, which makes the
    /// last sum 1.001.
    /// </summary>
    [Theory]
    [InlineData("2*3*4+1", 25)]
    [InlineData("1+2*3+4*5", 27)]
    [InlineData("42", 42)]
    [InlineData("0.05+10.5", 10.55)]
    [InlineData("0.0006+1", 1.001)]
    public void MultipliesFirstAndRoundsDecimalsToThreePlaces(string expression, double result)
    {
        Assert.Equal(result, calculator.getCount(expression));
    }

    /// <summary>
    /// A malformed expression returns -1 instead of throwing, and '-' counts as malformed.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("2+")]
    [InlineData("+2")]
    [InlineData("1..2")]
    [InlineData("1.2.3")]
    [InlineData("1+*2")]
    [InlineData("1-2")]
    public void AnswersMinusOneForAMalformedExpression(string expression)
    {
        Assert.Equal(-1, calculator.getCount(expression));
    }

    [Fact]
    public void KeepsTheKeysThatMayBeTyped()
    {
        string kept = "";
        foreach (char key in "1..2+*3")
        {
            if (calculator.isOK(kept, key))
            {
                kept += key;
            }
        }
        Assert.Equal("1.2+3", kept);
    }

    /// <summary>
    /// '.' needs a digit before it and is allowed once per number, so it is refused after "3+" but
    /// allowed again in "1.2+3". An operator cannot follow an operator, '-' is never allowed, and
    /// (char)8, backspace, always is.
    /// </summary>
    [Theory]
    [InlineData("", '5', true)]
    [InlineData("", '.', false)]
    [InlineData("12", '.', true)]
    [InlineData("1.2", '.', false)]
    [InlineData("1.2+3", '.', true)]
    [InlineData("3+", '.', false)]
    [InlineData("3", (char)8, true)]
    [InlineData("3*", '+', false)]
    [InlineData("3", '-', false)]
    public void AllowsAKeyByTheRules(string expression, char key, bool allowed)
    {
        Assert.Equal(allowed, calculator.isOK(expression, key));
    }
}
