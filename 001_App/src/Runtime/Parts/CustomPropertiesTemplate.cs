// TemplateEngine.TemplateParser.Apply: the step that applies a parsed template (Name<op><arg>...) to the value found for
// its head name, written from CustomPropertyReader.ResolvePropertyValue and from the parser's own unused operations and
// helpers. Parts[0] names the operation (after an optional leading '!', which makes a missing marker give ""), the other
// parts are its arguments. The operation keywords are the names of the operations below.
namespace TemplateEngine
{
    partial class TemplateParser
    {
        internal object Apply(string value)
        {
            string text = value ?? "";
            if (!Completed || Parts == null || GetListCount(Parts) == 0)
            {
                return text;
            }

            System.Collections.Generic.List<string> args = new System.Collections.Generic.List<string>(Parts);
            string operation = (string)TrimText(args[0]);
            RemoveItemAt(args, 0);
            if (StartsWithText(operation, "!"))
            {
                emptyOnNoMatch = true;
                operation = (string)TrimStartChars(operation, new char[] { '!' });
            }
            operation = (string)ToLowerText(operation);

            try
            {
                if (StringEquals(operation, "lower")) return ToLowerText(text);
                if (StringEquals(operation, "upper")) return ToUpperText(text);
                if (StringEquals(operation, "title")) return ToTitleText(text);
                if (StringEquals(operation, "trim")) return TrimText(text);
                if (args.Count == 0) return text;
                if (StringEquals(operation, "replace")) return ReplaceArgument(text, args);
                if (StringEquals(operation, "split")) return SelectSplitPart(text, args);
                if (StringEquals(operation, "left")) return KeepUntil(text, args);
                if (StringEquals(operation, "right")) return KeepFrom(text, args);
                if (StringEquals(operation, "mid")) return KeepBetween(text, args);
                if (StringEquals(operation, "before")) return KeepBefore(text, args);
                if (StringEquals(operation, "match")) return MatchPattern(text, args);
            }
            catch (System.Exception e)
            {
                // A bad argument (a position past the end, an oversized number) leaves the value as it is.
                TraceMessage(ConcatThree(operation, ": ", ExceptionMessage(e)));
            }
            return text;
        }
    }
}
