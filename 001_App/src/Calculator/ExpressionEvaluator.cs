/*
 * Evaluates an arithmetic expression string to a number, or to null when the text is blank, fails
 * to parse or leaves other than one value. ToPostfix first keeps only digits, '.', ',',
 * parentheses and the operators. It then rewrites unary minus as '!' and converts the infix text
 * to space-separated postfix with an operator stack, and CollapseSpaces squeezes runs of spaces.
 * Calculate scans that postfix, turning each space-terminated number into a double on a value
 * stack and applying each operator to the top values. The small static helpers cast their object
 * arguments and forward to string, StringBuilder, Stack or Math members.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;

namespace Calculator
{
  internal partial class ExpressionEvaluator
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal object Evaluate(string expression)
    {
      // Empty or whitespace-only input gives null; otherwise the untrimmed text goes on, since
      // ToPostfix drops spaces anyway.
      if (IsNotEqual(TrimText(expression), string.Empty))
        return this.Calculate(expression);
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private object Calculate(string expression)
    {
      if (AreEqual(expression, ""))
        return null;
      // Tokens in the postfix text are separated by single spaces, e.g. "1-2+3" becomes "1 2 - 3 +
      // ".
      string postfix = this.ToPostfix(expression);
      Stack stack = new Stack();
      char current = ' ';
      StringBuilder number = new StringBuilder();
      for (int index = 0; index < GetStringLength(postfix); index++)
      {
        current = CharAt(postfix, index);
        // A ',' is collected into the number like '.', so "1,5" later parses as 1.5.
        if (IsDigitChar(current) || current == '.' || current == ',')
        {
          AppendChar(number, current);
        }
        else if (current == ' ' && GetBuilderLength(number) > 0)
        {
          // A space ends a number token; spaces reached with nothing collected, such as those
          // around operators, do nothing.
          try
          {
            string token = number.ToString();
            // A token starting with the string fetched from the string table has its first
            // character dropped and the rest negated.
            if (StartsWithText(token, IntToChar(9452)))
              PushValue(stack, -ParseNumber(SubstringOf(token, 1, GetStringLength(token) - 1)));
            else
              PushValue(stack, ParseNumber(token));
          }
          catch
          {
            return null;
          }
          number = new StringBuilder();
        }
        else if (current == '+' || current == '-' || current == '*' || current == '/' || current == '%' || current == '^')
        {
          // Too few operands stops the scan early. With none, 0 is pushed; with one, it is put
          // back, so "5+" (postfix "5 + ") yields 5.
          if (GetStackCount(stack) <= 0)
          {
            PushValue(stack, 0);
            break;
          }
          // The first value popped is the right operand, so "1 2 -" gives 1 - 2 = -1.
          double right = (double) PopValue(stack);
          if (GetStackCount(stack) <= 0)
          {
            PushValue(stack, right);
            break;
          }
          double left = (double) PopValue(stack);
          switch (current)
          {
            case '%':
              PushValue(stack, left % right);
              break;
            case '*':
              PushValue(stack, left * right);
              break;
            case '+':
              PushValue(stack, left + right);
              break;
            case '-':
              PushValue(stack, left - right);
              break;
            case '/':
              if (right != 0.0)
                PushValue(stack, left / right);
              else
                PushValue(stack, left / 1.0);
              break;
            case '^':
              // Math.Pow raises left to the power right.
              PushValue(stack, Power(left, right));
              break;
          }
        }
        else if (current == '!')
        {
          // '!' is unary and negates only the top value, e.g. "2 2 ^ !" gives -(2^2) = -4.
          if (GetStackCount(stack) <= 0)
          {
            PushValue(stack, 0);
            break;
          }
          PushValue(stack, -(double)PopValue(stack));
        }
      }
      // Leftover values come from operands with no operator between them: "2(3)" becomes "2 3 "
      // and returns null. An empty stack also returns null.
      if (GetStackCount(stack) > 1)
        return null;
      if (GetStackCount(stack) != 0)
        return PopValue(stack);
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ToPostfix(string expression)
    {
      // The first pass drops letters, spaces and other symbols, so "2 + x3" becomes "2+3".
      StringBuilder source = new StringBuilder(expression);
      Stack operators = new Stack();
      StringBuilder output = new StringBuilder();
      char top = ' ';
      for (int index = 0; index < GetBuilderLength(source); index++)
      {
        char current = CharAtBuilder(source, index);
        switch (current)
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
            AppendChar(output, current);
            break;
          default:
            if (IsDigitChar(current) || current == ',')
              AppendChar(output, current);
            break;
        }
      }
      // The filtered text is copied into a builder so the unary rewrite can edit characters in
      // place.
      source = new StringBuilder(output.ToString());
      // A minus at the start or just after '(' or another operator becomes the unary '!'
      // operator. The last character is not examined, so a trailing minus stays binary. "-(2)"
      // becomes "!(2)".
      for (int index = 0; index < GetBuilderLength(source) - 1; index++)
      {
        if (CharAtBuilder(source, index) == '-' && (index == 0 || "(+-*/%^!".IndexOf(CharAtBuilder(source, index - 1)) >= 0))
          SetCharAt(source, index, '!');
      }
      output = new StringBuilder();
      for (int index = 0; index < GetBuilderLength(source); index++)
      {
        char current = CharAtBuilder(source, index);
        // Digits and '.' extend the current number; a ',' falls to the last branch and is appended
        // the same way.
        if (IsDigitChar(current) || current == '.')
        {
          AppendChar(output, current);
        }
        else if (current == '+' || current == '-' || current == '*' || current == '/' || current == '%' || current == '^' || current == '!')
        {
          while (GetStackCount(operators) > 0)
          {
            top = (char) PopValue(operators);
            // Operators of equal or higher precedence are popped before pushing (a prefix '!' pops
            // nothing), which makes every binary operator left-associative, '^' included. "2^3^2"
            // is (2^3)^2 = 64.
            if (top == '(' || current == '!' || this.GetPrecedence(top) < this.GetPrecedence(current))
            {
              PushValue(operators, top);
              break;
            }
            AppendChar(output, ' ');
            AppendChar(output, top);
          }
          // The space after each pushed operator ends the number before it.
          PushValue(operators, current);
          AppendChar(output, ' ');
        }
        else if (current == '(')
        {
          // A '(' acts as a floor, and the operator loop above stops at it.
          PushValue(operators, '(');
          AppendChar(output, ' ');
        }
        else if (current == ')')
        {
          // A ')' emits operators down to the matching '(', which is discarded. An unmatched ')'
          // empties the whole stack into the output.
          while (GetStackCount(operators) > 0)
          {
            top = (char) PopValue(operators);
            if (top == '(')
              break;
            AppendChar(output, ' ');
            AppendChar(output, top);
            AppendChar(output, ' ');
          }
        }
        else
        {
          AppendChar(output, current);
        }
      }
      // The remaining operators come out last-pushed first. An unclosed '(' is written out too,
      // and Calculate passes over it as an unknown character.
      while (GetStackCount(operators) > 0)
      {
        AppendChar(output, ' ');
        AppendValue(output, PopValue(operators));
      }
      AppendChar(output, ' ');
      // Popped operators add spaces on both sides, so doubled spaces are squeezed here.
      return this.CollapseSpaces(output.ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetPrecedence(char op)
    {
      switch (op)
      {
        // '%' shares the top level with '^', so "2*7%4" gives 2*(7%4) = 6.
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
        // Any other character, '(' included, gets 0; ToPostfix tests for '(' before comparing, so
        // this value is not used for it.
        default:
          return 0;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string CollapseSpaces(string text)
    {
      StringBuilder sb = new StringBuilder();
      for (int index = 0; index < GetStringLength(text); index++)
      {
        // A space followed by another space is skipped, so each run keeps only its last space: "1
        // 2" becomes "1 2".
        if (GetStringLength(text) > index + 1 && CharAt(text, index) == ' ' && CharAt(text, index + 1) == ' ')
          continue;
        AppendChar(sb, CharAt(text, index));
      }
      return sb.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExpressionEvaluator()
    {
      // Each new instance calls InitializeRuntime before use.
      InitializeRuntime();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static ExpressionEvaluator()
    {
      // A static constructor runs once, before the first instance is created or any static member
      // is used.
      ExpressionEvaluator.InitializeStatics();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object TrimText(object text)
    {
      // Trim removes leading and trailing whitespace.
      return ((string)text).Trim();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNotEqual(object left, object right)
    {
      // The string != operator compares contents, not references.
      return (string) left != (string) right;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AreEqual(object left, object right)
    {
      return (string) left == (string) right;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static char CharAt(object text, int index)
    {
      return ((string) text)[index];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDigitChar(char c)
    {
      return char.IsDigit(c);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object AppendChar(object builder, char c)
    {
      return ((StringBuilder)builder).Append(c);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetBuilderLength(object builder)
    {
      return ((StringBuilder) builder).Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object IntToChar(int id)
    {
      // The lookup returns a string stored under the id in StringResources.StringTable, not a
      // char.
      return StringResources.StringTable.GetString(id);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StartsWithText(object text, object prefix)
    {
      return ((string) text).StartsWith((string) prefix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object text)
    {
      return ((string) text).Length;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object SubstringOf(object text, int start, int length)
    {
      return ((string)text).Substring(start, length);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ParseNumber(object text)
    {
      // Commas become dots and the invariant culture is used, so "1,5" and "1.5" both give 1.5
      // whatever the current culture. Bad text throws, and Calculate catches that.
      return Convert.ToDouble(((string) text).Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PushValue(object stack, object value)
    {
      ((Stack) stack).Push(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetStackCount(object stack)
    {
      return ((Stack) stack).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object PopValue(object stack)
    {
      // Stack.Pop throws on an empty stack; every caller in this class checks the count first.
      return ((Stack) stack).Pop();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Power(double x, double y)
    {
      return Math.Pow(x, y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static char CharAtBuilder(object builder, int index)
    {
      return ((StringBuilder) builder)[index];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCharAt(object builder, int index, char c)
    {
      ((StringBuilder) builder)[index] = c;
    }

    /// <summary>
    /// The operator stack holds boxed chars, so each appended value adds one character.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object AppendValue(object builder, object value)
    {
      return ((StringBuilder)builder).Append(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      Bootstrap2.Loader2.DoNothing();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeStatics()
    {
      // Hands off to EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized from the static
      // constructor.
      EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
    }
  }
}
