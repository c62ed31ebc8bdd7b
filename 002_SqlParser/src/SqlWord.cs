using System;


namespace SqlParser
{
    /// <summary>
    /// One token of a query, with its bracket and quote state and the line-break, spacing and
    /// indent rules used to render it.
    /// </summary>
    public class SqlWord
    {
        //word properties
        public int WordNo;
        public string Word;
        public SqlWordCategory WordType;
        public StatementPhase StatePhase;
        public int BracketCount; //number of opened brackets
        public int SingleQuoteCount; // number of quotes , if odd number then inside a quoted text, if even then not
        public bool IsTextQualified; // true if this text is qauilifed as text
        public bool IsComment;
        // the next properties indicated how the output will render
        public LineBreakRule Before; // rule for linebreak before this sql word
        public LineBreakRule After; // rule for linebreak after this sql word
        public int SpacesAfter;     //number of spaces after this word
        public int LeftIndent;      // left indent of printing this word - will mostly be a multiple of BracketCount, but not always!

        /// <summary>
        /// Keywords are compared uppercased, so the casing in the query doesn't matter. A word that
        /// matches none of the checks keeps the default LineBreakRule for Before and After.
        /// </summary>
        public SqlWord(int nbr, string wrd, SqlWordCategory typ, int brckt, int snglQt, bool isComment)
        {
            SpacesAfter = 1;
            WordNo = nbr;
            IsComment = isComment;
            string worduc = wrd.ToUpper();
            if (worduc == "SELECT" || worduc == "FROM" || worduc == "WHERE")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Always;
                LeftIndent = brckt;
            }
            if (worduc == "SET")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Never;
            }
            // AND also matches the next block, which runs later and overwrites these rules,
            // leaving Always before and Never after.
            if (worduc == "AND")
            {
                Before = LineBreakRule.inWhereClause;
                After = LineBreakRule.inWhereClause;
            }
            if (worduc == "GROUP" || worduc == "ORDER" || worduc == "INNER" || worduc == "INTO" || worduc == "AND" || worduc == "ON")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Never;
            }
            if (worduc == "BY" || worduc == "JOIN")
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.Sometimes;// "BY" always follows "GROUP" or "ORDER" - will have been given an "Always" rule on the previous linebreak
            }

            // DISTINCT and AS stay on the same line as the words around them.
            if (worduc == "DISTINCT" || worduc == "AS")
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.Never;
            }
            // Commas are picked out by category, not by text, so this rule depends on how the
            // caller classified the word.
            if (typ == SqlWordCategory.SqlComma)
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.inSelectFromPhases;
            }
            if (typ == SqlWordCategory.SqlBracketClose)
            {
                SpacesAfter = 1;
            }
            Word = wrd;
            WordType = typ;
            BracketCount = brckt;
            SingleQuoteCount = snglQt;
            // The phase is set later by SentenceParsing.AssignPhase.
            StatePhase = StatementPhase.unassigned;
        }

        // for backward compatibility - SingleQuote Count assumed to be zero and not a comment
        public SqlWord(int nbr, string wrd, SqlWordCategory typ, int brckt)
        {
            // This has a shorter rule set than the full constructor. INNER, INTO, ON and JOIN get
            // no line-break rules here, and IsComment stays false.
            int spcAft = 1;
            string worduc = wrd.ToUpper();
            if (worduc == "SELECT" || worduc == "FROM" || worduc == "WHERE")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Always;
            }
            if (worduc == "SET")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Never;
            }
            if (worduc == "AND")
            {
                Before = LineBreakRule.inWhereClause;
                After = LineBreakRule.inWhereClause;
            }
            if (worduc == "GROUP" || worduc == "ORDER")
            {
                Before = LineBreakRule.Always;
                After = LineBreakRule.Never;
            }
            if (worduc == "BY")
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.Sometimes;// "BY" always follows "GROUP" or "ORDER" - will have been given an "Always" rule on the previous linebreak
            }

            if (worduc == "DISTINCT" || worduc == "AS" )
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.Never;
            }
            if (typ == SqlWordCategory.SqlComma)
            {
                Before = LineBreakRule.Never;
                After = LineBreakRule.inSelectFromPhases;
            }
            if (typ == SqlWordCategory.SqlBracketClose)
            {
                spcAft = 1;
            }
            WordNo = nbr;
            Word = wrd;
            WordType = typ;
            SpacesAfter = spcAft;
            BracketCount = brckt;
            SingleQuoteCount = 0;
            StatePhase = StatementPhase.unassigned;
        }

/// <summary>
/// basic constructor with no state data
/// </summary>
        public SqlWord(int nbr, string wrd, SqlWordCategory typ)
        {
            // This sets no line-break rules, phase or quote count, so those keep their default
            // values.
            WordNo = nbr;
            Word = wrd;
            WordType = typ;
            BracketCount = 0;

            SpacesAfter = 1;
        }
    }


}
