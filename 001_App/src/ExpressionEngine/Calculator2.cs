/*
 * Evaluates an arithmetic expression string to a number, giving null when the input cannot be
 * read. ToPostfix drops every character that is not a digit, separator, parenthesis or operator.
 * It then turns unary minus into '!' and reorders the tokens into space-separated postfix using an
 * operator stack, and CollapseSpaces shrinks runs of spaces. Evaluate reads that postfix string
 * once, parsing a number at each space and applying each operator to a stack of boxed doubles.
 * Calculate is the entry point and turns away blank input first.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Runtime.CompilerServices;


namespace ExpressionEngine
{
  internal class Calculator2
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal object Calculate(string expression)
    {
      // Whitespace-only input gives null without parsing; other input is passed on untrimmed,
      // because ToPostfix drops spaces anyway.
      return (expression.Trim() == string.Empty) ? null : this.Evaluate(expression);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private object Evaluate(string expression)
    {
      if (expression == "")
      {
        return null;
      }

      string postfix = this.ToPostfix(expression);
      Stack operands = new Stack();
      StringBuilder token = new StringBuilder();

      for (int i = 0; i < postfix.Length; i++)
      {
        char ch = postfix[i];

        // Digits and both separators build the current number; a comma is read as a decimal point,
        // so "1,5" gives 1.5.
        if (char.IsDigit(ch) || ch == '.' || ch == ',')
        {
          token.Append(ch);
          continue;
        }

        // A number is finished only at a space, which ToPostfix puts after every number, including
        // a closing space that flushes the last one. A space with no pending token falls through
        // to the switch and is ignored.
        if (ch == ' ' && token.Length > 0)
        {
          try
          {
            string number = token.ToString();
            // A token starting with the looked-up resource string has its first character dropped,
            // and the rest is parsed and negated.
            if (number.StartsWith(Resources.ResourceLookup.GetString(2652)))
            {
              operands.Push(-Convert.ToDouble(number.Substring(1, number.Length - 1).Replace(',', '.'), CultureInfo.InvariantCulture));
            }
            else
            {
              operands.Push(Convert.ToDouble(number.Replace(',', '.'), CultureInfo.InvariantCulture));
            }
          }
          catch
          {
            // A token that fails to parse makes the whole result null; "1.2,3" becomes "1.2.3" and
            // fails.
            return null;
          }

          token = new StringBuilder();
          continue;
        }

        switch (ch)
        {
          case '+':
          case '-':
          case '*':
          case '/':
          case '%':
          case '^':
            // Missing operands give a value instead of an error: "+" alone gives 0, and "5+" pops
            // 5, finds nothing beneath it and returns 5 at once, skipping the rest of the postfix.
            if (operands.Count <= 0)
            {
              return 0;
            }

            double second = (double)operands.Pop();
            if (operands.Count <= 0)
            {
              return second;
            }

            double first = (double)operands.Pop();
            switch (ch)
            {
              case '+':
                operands.Push(first + second);
                break;
              case '-':
                operands.Push(first - second);
                break;
              case '*':
                operands.Push(first * second);
                break;
              case '/':
                // Dividing by zero returns the dividend unchanged, so 5/0 gives 5.
                operands.Push(second != 0d ? first / second : first);
                break;
              case '%':
                // This is the floating-point remainder, so 7.5%2 gives 1.5.
                operands.Push(first % second);
                break;
              case '^':
                // Any base is passed to Math.Pow, so 0^2 gives 0 and (-2)^2 gives 4.
                operands.Push(Math.Pow(first, second));
                break;
            }
            break;

          // '!' is the unary minus written by ToPostfix; with no operand to negate the result is
          // null.
          case '!':
            if (operands.Count <= 0)
            {
              return null;
            }

            operands.Push(-(double)operands.Pop());
            break;
        }
      }

      // Operands left over mean values with no operator between them: "(2)(3)" becomes the postfix
      // " 2 3 " and gives null.
      if (operands.Count != 1)
      {
        return null;
      }

      return operands.Pop();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ToPostfix(string expression)
    {
      // The first pass keeps digits, ',', '.', parentheses and operator characters, so spaces and
      // letters vanish: "2 + x3" becomes "2+3".
      StringBuilder source = new StringBuilder(expression);
      Stack operators = new Stack();
      StringBuilder output = new StringBuilder();

      for (int i = 0; i < source.Length; i++)
      {
        char ch = source[i];
        if (char.IsDigit(ch) || ch == ',')
        {
          output.Append(ch);
          continue;
        }

        switch (ch)
        {
          case '!':
          case '%':
          case '(':
          case ')':
          case '*':
          case '+':
          case '-':
          case '.':
          case '/':
          case '^':
            output.Append(ch);
            break;
        }
      }

      source = new StringBuilder(output.ToString());
      for (int i = 0; i < source.Length - 1; i++)
      {
        // A leading '-', or one right after '(' or another operator, becomes the negation operator
        // '!'. The loop stops before the last character, so a trailing '-' stays binary.
        if (source[i] == '-' && (i == 0 || "(+-*/%^!".IndexOf(source[i - 1]) >= 0))
        {
          source[i] = '!';
        }
      }

      output = new StringBuilder();
      for (int i = 0; i < source.Length; i++)
      {
        char ch = source[i];

        if (char.IsDigit(ch) || ch == '.')
        {
          output.Append(ch);
        }
        else if (ch == '+' || ch == '-' || ch == '*' || ch == '/' || ch == '%' || ch == '^' || ch == '!')
        {
          while (operators.Count > 0)
          {
            char top = (char)operators.Pop();
            // Operators of equal or higher precedence are popped first (a prefix '!' pops nothing),
            // so all binary operators, '^' included, group left to right: 2^3^2 gives 64.
            // "2+3*4" becomes "2 3 4 * + ".
            if (top == '(' || ch == '!' || this.GetPrecedence(top) < this.GetPrecedence(ch))
            {
              operators.Push(top);
              break;
            }

            output.Append(' ');
            output.Append(top);
          }

          operators.Push(ch);
          // The space written after each operator ends the number before it, and no space is ever
          // written between the digits of one number.
          output.Append(' ');
        }
        else if (ch == '(')
        {
          operators.Push('(');
          output.Append(' ');
        }
        else if (ch == ')')
        {
          // A ')' pops operators down to its matching '('; an unmatched ')' just empties the
          // stack.
          while (operators.Count > 0)
          {
            char top = (char)operators.Pop();
            if (top == '(')
            {
              break;
            }

            output.Append(' ');
            output.Append(top);
            output.Append(' ');
          }
        }
        else
        {
          // Only ',' can reach this branch, since every other kept character is handled above, so
          // it stays inside the current number.
          output.Append(ch);
        }
      }

      // A leftover unmatched '(' is also written out, but Evaluate ignores it, so "(2+3" still
      // gives 5.
      while (operators.Count > 0)
      {
        output.Append(' ');
        output.Append(operators.Pop());
      }

      output.Append(' ');
      return this.CollapseSpaces(output.ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetPrecedence(char c)
    {
      switch (c)
      {
        // '%' shares the top rank with '^', so 2*7%3 is read as 2*(7%3) and gives 2.
        case '%':
        case '^':
          return 3;
        // The prefix '!' ranks below '^', so -2^2 gives -4 and 2*-3^2 gives -18.
        case '!':
        case '*':
        case '/':
          return 2;
        case '+':
        case '-':
          return 1;
        default:
          return 0;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CollapseSpaces(string text)
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < text.Length; i++)
      {
        // A space is skipped when another follows, so each run keeps only its last one: " 2  3 "
        // becomes " 2 3 ".
        if (text.Length > i + 1 && text[i] == ' ' && text[i + 1] == ' ')
        {
          continue;
        }

        builder.Append(text[i]);
      }

      return builder.ToString();
    }
  }
}
