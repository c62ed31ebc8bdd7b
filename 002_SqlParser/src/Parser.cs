using System;
using System.Collections.Generic;
using System.Text;
using DorbeRen;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace SqlParser
{
    public class Parser
    {
        const string indent = "      ";

        #region SettingsAndOptions
        CaseOptions KeywordCaseRule = CaseOptions.Upper;    // Keywords are all Upper Case


        QualifyOptions QualifyRule = QualifyOptions.Always;

        Qualifier qualifier = Qualifier.HardBrackets;
        #endregion

        #region Storage
        StringBuilder myStatement;

        public SqlCharTypes oldState;
        List<SqlWord> mySentence;


        int positionChar = 0;
        int positionLine = 0;
        int wordNumber = 0;
        int bracketNumber = 0;
        int singleQuoteNumber = 0;
        string currentWord = string.Empty;

        bool isComment = false;
        #endregion

        #region Constructors
        public Parser(string startingStatement)
        {
            oldState = SqlCharTypes.startState;

            // Remove all of the member qulifiers. we will put them back on later.
            startingStatement = startingStatement.Replace("[", string.Empty);
            // Brackets and double quotes are stripped up front so that names are never quoted
            // twice; Output puts them back around SqlObject words only. The cost is that quoted
            // names containing spaces split into separate words.
            startingStatement = startingStatement.Replace("]", string.Empty);
            startingStatement = startingStatement.Replace("\"", string.Empty);

            myStatement = new StringBuilder(10000);
            // AppendLine adds a trailing newline, so the final word is always followed by a line
            // break and gets flushed by checkWord, the last word of a trailing "--" comment too.
            myStatement.AppendLine(startingStatement);

            mySentence = new List<SqlWord>();
        }
        #endregion

        public bool ReadNext()
        {
            bool returnBool = false;

            // Walk on through that there string, one character at a time
            if (PositionChar < this.Length)
            {
                // store the state of the old current character so that can check for special character combinations later.
                if (PositionChar > 0)
                    oldState = Current;
                // PositionChar is 1-based after this increment: CurrentC reads index PositionChar
                // - 1, so Current always refers to the character just consumed.
                PositionChar++;

                #region Check for comments when two hierarchy of minus signs are detected.
                // A comment starts at the second of two adjacent hyphens and ends after the next
                // '\n', so the word that line break closes is still part of it. Both hyphens are
                // still appended to currentWord, so "--" becomes part of the comment's first word.
                if (Current == SqlCharTypes.hyphen && oldState == SqlCharTypes.hyphen && !isComment)
                {
                    isComment = true;
                }
                if (isComment && oldState == SqlCharTypes.newline)
                {
                    isComment = false;
                }
                #endregion

                #region Concatenate any sensible sequence of alphanumeric characters into a string word.
                // Period, percent and sterling stay inside words, so "dbo.Table" and "'50%'" are
                // single words. Hyphen also stays in, which makes "a-b" one word.
                if (Current == SqlCharTypes.letter
                     || Current == SqlCharTypes.sterling
                     || Current == SqlCharTypes.number
                     || Current == SqlCharTypes.percentage
                     || Current == SqlCharTypes.period
                     || Current == SqlCharTypes.underscore
                     || Current == SqlCharTypes.singleQuote
                     || Current == SqlCharTypes.ampersand
                     || Current == SqlCharTypes.hyphen
                    )
                    currentWord += CurrentC;
                #endregion

                #region a Break string word into logical units with space bar etc.
                // A word is flushed only when the previous character was a letter, digit,
                // underscore or quote. A word that ends in a period, percent, ampersand or hyphen
                // is not flushed here and carries over into the next word.
                if (Current == SqlCharTypes.whitespace
                        || Current == SqlCharTypes.newline
                        || Current == SqlCharTypes.bracketOpen
                        || Current == SqlCharTypes.bracketClose
                        || Current == SqlCharTypes.comma
                        || Current == SqlCharTypes.semicolon
                        || Current == SqlCharTypes.equals
                        || Current == SqlCharTypes.greaterThan
                        || Current == SqlCharTypes.lessThan)
                    if (oldState == SqlCharTypes.letter
                            || oldState == SqlCharTypes.number
                            || oldState == SqlCharTypes.underscore
                            || oldState == SqlCharTypes.singleQuote
                            )
                        checkWord();
                #endregion

                #region Special operatory classifications
                // Comma, semicolon, asterisk and comparison characters each end a word. Text still
                // pending before them without a flush, such as "t." before "*", joins that word,
                // which is then kept as written.
                if (Current == SqlCharTypes.comma
                     || Current == SqlCharTypes.semicolon
                     || Current == SqlCharTypes.asterisk
                     || Current == SqlCharTypes.equals
                     || Current == SqlCharTypes.greaterThan
                     || Current == SqlCharTypes.lessThan)
                {
                    // Only the characters in the condition above reach this switch; the semicolon
                    // keeps SqlUnknown.
                    SqlWordCategory wordType = SqlWordCategory.SqlUnknown;
                    switch (Current)
                    {
                        case SqlCharTypes.asterisk: wordType = SqlWordCategory.SqlOperator; break;
                        case SqlCharTypes.comma: wordType = SqlWordCategory.SqlComma; break;
                        case SqlCharTypes.equals: wordType = SqlWordCategory.SqlOperator; break;
                        case SqlCharTypes.greaterThan: wordType = SqlWordCategory.SqlOperator; break;
                        case SqlCharTypes.lessThan: wordType = SqlWordCategory.SqlOperator; break;
                    }

                    SqlWord thisWord = new SqlWord(wordNumber, currentWord + CurrentC, currentWord.Length > 0 ? SqlWordCategory.SqlUnknown : wordType, bracketNumber, singleQuoteNumber, isComment);
                    mySentence.Add(thisWord);
                    currentWord = "";
                    wordNumber++;
                }
                #endregion

                #region Open hard brackets
                if (Current == SqlCharTypes.bracketOpen)
                {
                    // The open bracket is recorded at the new depth, after the increment. The
                    // matching close bracket is recorded after the decrement, so in "(a)" the '('
                    // has depth 1 and the ')' has depth 0.
                    bracketNumber++;
                    SqlWord thisWord = new SqlWord(wordNumber, "(", SqlWordCategory.SqlBracketOpen, bracketNumber, singleQuoteNumber, isComment);
                    mySentence.Add(thisWord);
                    currentWord = "";
                    wordNumber++;
                }
                #endregion

                #region Increment single quotes.
                if (Current == SqlCharTypes.singleQuote)
                {
                    // This is a toggle rather than a count. It flips on each quote, so an escaped
                    // '' inside a literal flips twice and ends up unchanged.
                    if (singleQuoteNumber == 1) singleQuoteNumber = 0;
                    else if (singleQuoteNumber == 0) singleQuoteNumber = 1;
                }
                #endregion

                #region Close hard brackets
                if (Current == SqlCharTypes.bracketClose)
                {
                    // There is no lower bound. An unmatched ')' makes the depth negative, and
                    // later words then carry that negative BracketCount.
                    bracketNumber--;
                    SqlWord thisWord = new SqlWord(wordNumber, ")", SqlWordCategory.SqlBracketClose, bracketNumber, singleQuoteNumber, isComment);
                    mySentence.Add(thisWord);
                    currentWord = "";
                    wordNumber++;
                }
                #endregion

                returnBool = true;
            }

            return returnBool;
        }

        private void checkWord()
        {
            var wordClass = WordClass.GetSqlWordCategory(currentWord);
            SqlWord thisWord = new SqlWord(wordNumber, currentWord, wordClass, bracketNumber, singleQuoteNumber, isComment);
            mySentence.Add(thisWord);
            wordNumber++;
            currentWord = string.Empty;
        }

        public string ReadToEnd()
        {
            // This counts the characters read. It is passed on as statementLength but is not used
            // in the debug text.
            int charactersRead = 0;
            /* Parse code. */
            while (ReadNext())
            {
                charactersRead++;
            }
            // Phases and line-break rules are assigned only after the whole statement has been
            // split, because AssignPhase needs the full word list.
            mySentence = SentenceParsing.AssignPhase(mySentence);
            // Assign state to each word.
            return writeDebugMessages(charactersRead);
        }

        public RichTextBox Output()
        {
            // Output parses again on every call. A second call would continue from the end,
            // because the position is not reset, and would reassign phases on the existing list.
            ReadToEnd();

            RichTextBox rtbScreen = new RichTextBox();

            foreach (var word in mySentence)
            {
                // Get the colour of objects based on word type from the look up table below.
                SqlWordCategory typeKey = word.WordType;
                Color rtbColor = SqlColours.GetColour(typeKey);

                // Word value is in thsi group of letters. pull it out here.
                string thisWord = word.Word;

                #region Apply case options for textual elements (sql words)
                switch (typeKey)
                {
                    case SqlWordCategory.SqlCommand: //      B0___ = "Command"; // sql command
                    case SqlWordCategory.SqlFunction: // B11__ = "Function"; case B0__ = "SQL Command" function is very similar to a command. 
                    case SqlWordCategory.SqlDataType: // B30__ = "StatementType";furry brackets
                    // Title, KeepSame and any other value leave the word's casing unchanged and
                    // only turn a null into an empty string.
                    case SqlWordCategory.SqlOperator:
                        switch (KeywordCaseRule)
                        {
                            case CaseOptions.Upper: thisWord = thisWord.ToUpper(); break;
                            case CaseOptions.Lower: thisWord = thisWord.ToLower(); break;
                            case CaseOptions.Title: thisWord = thisWord ?? string.Empty; break;
                            case CaseOptions.KeepSame: thisWord = thisWord ?? string.Empty; break;
                            default: thisWord = thisWord ?? string.Empty; break;
                        }
                        break;
                }
                #endregion

                #region Qulify 
                // Object is a object, It can be specifically qualified based on options
                if (typeKey == SqlWordCategory.SqlObject && QualifyRule == QualifyOptions.Always)
                {
                    if (qualifier == Qualifier.HardBrackets)
                        thisWord = "[" + thisWord.Replace(".", "].[") + "]";
                    if (qualifier == Qualifier.SpeechMarks)
                        thisWord = "\"" + thisWord.Replace(".", "\".\"") + "\"";
                }
                #endregion


                #region Print indention of code Indent
                switch (typeKey) // These wodr will indent further if they are within t
                {
                    case SqlWordCategory.SqlCommand: //  B0___ = "Command"; // sql command
                    case SqlWordCategory.SqlFunction: // B11__ = "Function"; case B0__ = "SQL Command" function is very similar to a command. 
                    case SqlWordCategory.SqlDataType: // B30__ = "StatementType";furry brackets
                    case SqlWordCategory.SqlOperator:
                    case SqlWordCategory.SqlObject:
                        // Word types listed here are indented by one INDENT per bracket depth, for
                        // example depth 2 gives two copies of the six-space indent. Other types
                        // get no indent.
                        thisWord = DText.Replicate("<INDENT>", word.BracketCount) + thisWord;
                        break;
                }
                #endregion

                #region Apply line-breaks
                // WordNo > 0 keeps the output from starting with a blank line.
                if (word.Before == LineBreakRule.Always && word.WordNo > 0)
                    thisWord = "<LINEBREAK>" + thisWord; // Big text to denote line breaks

                if (word.After == LineBreakRule.Always)
                    thisWord = thisWord + "<LINEBREAK><INDENT>"; // Big text to denote line breaks

                if (word.After == LineBreakRule.inSelectFromPhases && word.StatePhase == StatementPhase.selectClause)
                    thisWord = thisWord + "<LINEBREAK>" + indent; // Big text to denote line breaks
                if (word.Before == LineBreakRule.inWhereClause && word.StatePhase == StatementPhase.whereClause)
                    thisWord = "<LINEBREAK>" + thisWord; // Big text to denote line breaks
                if (word.After == LineBreakRule.inWhereClause && word.StatePhase == StatementPhase.whereClause)
                    thisWord = thisWord + "<LINEBREAK>"; // Big text to denote line breaks
                #endregion 

                #region Apply spaces after 
                thisWord += DText.Replicate(" ", word.SpacesAfter); // used for formatting precise articles
                #endregion

                #region replace template text
                // Markers are expanded only after all the rules have run, so the rules can stack
                // markers in any order.
                thisWord = thisWord.Replace("<LINEBREAK>", Environment.NewLine);
                thisWord = thisWord.Replace("<INDENT>", indent);
                #endregion

                rtbScreen.SelectionColor = rtbColor;
                var rtbFont = new Font("Microsoft Sans-Serif", 7.25f, FontStyle.Regular);
                rtbScreen.SelectionFont = rtbFont;
                // Appending through SelectedText at the caret applies the colour and font that
                // were just set to this word only.
                rtbScreen.SelectedText += thisWord;
            }

            #region Post processing
            // The fixes work on the RTF markup, so they run after all the words have been written.
            rtbScreen.Rtf = Fixes.RemoveSpacesInAggregates(rtbScreen.Rtf);
            rtbScreen.Rtf = Fixes.RemoveSpacesAfterBrackets(rtbScreen.Rtf);
            #endregion

            return rtbScreen;
        }

        private string writeDebugMessages(int statementLength)
        {
            string debugging = string.Empty;
            foreach (var word in mySentence)
            {
                // The padding to column 50 assumes words shorter than 50 characters. The
                // tab-separated columns are word number, depth, quote toggle, comment flag, text,
                // type and phase.
                debugging = debugging + (word.WordNo + "   " + word.BracketCount + "   " + word.SingleQuoteCount + "   " + word.IsComment + "   " + word.Word) + DText.Replicate(" ", 50 - word.Word.Trim().Length) + word.WordType + "\t" + word.StatePhase + "\t" + Environment.NewLine;
            }
            return debugging;
        }

        #region pointers
        // all encapsulations
        public int Length { get { return myStatement.ToString().Length; } }
        public int PositionChar { get { return positionChar; } set { positionChar = value; } }
        public int PositionLine { get { return positionLine; } set { positionLine = value; } }

        public char CurrentC
        {
            get
            {   // Return the character at the positiojn
                // ToString is called on every character access, so each access copies the whole
                // statement.
                return myStatement.ToString()[positionChar - 1];
            }
        }

        public SqlCharTypes Current
        { get { return CharacterClass.GetCharType(CurrentC); } }
        #endregion
    }
}
