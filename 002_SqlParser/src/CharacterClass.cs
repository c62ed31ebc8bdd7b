/*
 * Classifies one character into a SqlCharTypes category through a chain of checks where the first
 * match wins. A character that fits two tests, such as '_', which is punctuation but also has its
 * own case, gets the earlier one.
 */
using System;

namespace SqlParser
{
    public class CharacterClass
    {
        public static SqlCharTypes GetCharType(char CurrentC)
        {
            // The order of the checks matters. '£' and '%' are matched before IsLetter and
            // IsNumber, and all whitespace but '\n' returns whitespace here; '\n' returns newline
            // below.
            if (CurrentC == '&')
                return SqlCharTypes.ampersand;
            if (CurrentC == '-')
                return SqlCharTypes.hyphen;
            if (CurrentC == '£')
                return SqlCharTypes.sterling;
            if (CurrentC == '%')
                return SqlCharTypes.percentage;
            if (CurrentC == '\'')
                return SqlCharTypes.singleQuote;
            // '\n' is left for the newline branch further down, which ends a "--" comment.
            if (char.IsWhiteSpace(CurrentC) && CurrentC != '\n')
                return SqlCharTypes.whitespace;
            // char.IsNumber also accepts Unicode numerals beyond 0-9, such as '²', so these
            // classify as number too.
            if (char.IsNumber(CurrentC))
                return SqlCharTypes.number;
            if (char.IsLetter(CurrentC))
                return SqlCharTypes.letter;
            if (CurrentC == '(' || CurrentC == ')')
            {
                if (CurrentC == '(')
                    return SqlCharTypes.bracketOpen;
                if (CurrentC == ')')
                    return SqlCharTypes.bracketClose;
            }
            // '_' is matched here, before the punctuation block, which would otherwise let it fall
            // through to unknown.
            if (CurrentC == '_')
                return SqlCharTypes.underscore;
            if (CurrentC == '<' || CurrentC == '>')
            {
                // directional changes
                if (CurrentC == '<')
                    return SqlCharTypes.lessThan;
                else
                    return SqlCharTypes.greaterThan;
            }
            if (CurrentC == '=')
                return SqlCharTypes.equals;
            // '\n' only gets this far because the whitespace check skipped it. A '\r' from a
            // Windows line ending has already returned whitespace, so only '\n' counts as a line
            // break.
            if (char.IsControl(CurrentC) && CurrentC == '\n')
                return SqlCharTypes.newline;
            if (CurrentC == '*')
                return SqlCharTypes.asterisk;
            if (char.IsSymbol(CurrentC) && char.IsControl(CurrentC) && CurrentC == '\n')
                return SqlCharTypes.newline;

            // Only ';', ',' and '.' get their own type here; other punctuation, such as '!' or
            // '"', drops through to unknown.
            if (char.IsPunctuation(CurrentC))
            {
                if (CurrentC == ';')
                    return SqlCharTypes.semicolon;
                if (CurrentC == ';')
                    return SqlCharTypes.semicolon;
                if (CurrentC == ',')
                    return SqlCharTypes.comma;
                if (CurrentC == '.')
                    return SqlCharTypes.period;
            }
            // Any character no check matched, such as '+', '/' or '!', ends here.
            return SqlCharTypes.unknown; // default value
        }
    }
}
