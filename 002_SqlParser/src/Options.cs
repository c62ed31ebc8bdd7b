/*
 * Declares the enumerations shared by the parser: the character categories that character
 * classification returns, the word categories that words are tagged with, the formatting choices
 * for keyword case, qualifying object names and line breaks, and the statement phase and kind.
 * SqlCharTypes, SqlWordCategory and StatementPhase pin each member to an explicit number, while
 * the other enums take the default numbering from 0.
 */
namespace SqlParser
{
    #region CharTypes
    public enum SqlCharTypes // B9 = "Character Types";
    {   // These are categories of characters that make up SQL written statements.
        unknown = 0,
        letter = 1,
        number = 2,
        whitespace = 3,
        identifier = 4,
        newline = 5,
        comma = 6,
        period = 7,
        semicolon = 8,
        hyphen = 9,
        separator = 10,
        special = 11,
        bracketOpen = 12,
        bracketClose = 13,
        equals = 14,
        greaterThan = 15,
        lessThan = 16,
        asterisk = 17,
        underscore = 18,
        singleQuote = 19,
        doubleQuote = 20,
        percentage = 21,
        sterling = 22,
        ampersand = 23,
        /// <summary>
        /// startState is never produced from a character; the parser uses it as its previous state
        /// before any character has been read.
        /// </summary>
        startState = 24
    }
    #endregion

    #region WorldTypes
    public enum SqlWordCategory
    {              // Set order to the same as in Excel file.
        SqlCommand = 0,
        SqlOperator = 1,
        SqlDataType = 2,
        SqlObject = 3,
        SqlComma = 4,
        SqlBracketOpen = 5,
        SqlBracketClose = 6,
        SqlSingleQuote = 7,
        /// <summary>
        /// SqlUnknown is 8, so a default SqlWordCategory value is SqlCommand, not SqlUnknown.
        /// </summary>
        SqlUnknown = 8,
        SqlLiteral = 9,
        SqlValue = 10,
        SqlFunction = 11,
        SqlComment = 12,
    }


    #endregion WorkdTypes

    #region CaseOptions
    public enum CaseOptions
    {
        Upper,
        Lower,
        Title,
        KeepSame
    }
    #endregion

    #region QulifyInternalOptions
    public enum QualifyOptions
    {
        Always,
        Never
    }
    #endregion

    #region LineBreakRules
    public enum LineBreakRule
    {
        Never,
        Sometimes,
        Always,
        inSelectPhaseOnly,
        inSelectFromPhases,
        inSelectFromWherePhases,
        inUpdate,
        inUpdateSet,
        inWhereClause
    }
    #endregion

    #region Qulifier
    public enum Qualifier
    {
        /// <summary>
        /// With HardBrackets an object such as dbo.t is written as [dbo].[t]; SpeechMarks gives
        /// "dbo"."t".
        /// </summary>
        HardBrackets,
        SpeechMarks
    }
    #endregion

    #region Storage enums for statement phases, type of statement and pointers to pass to UI
    public enum StatementPhase
    {
        unassigned =0,

        // SELECT
        selectClause = 1, 

        // UPDATE
        updateClause = 2,

        // INSERT
        insertClause = 3,

        // applies to update and
        setClause = 4,

        // SELECT / DELETE
        fromClause = 5,

        joinClause =6,
        whereClause = 7,
        groupByClause = 8,
        orderByClause =9
    }

    public enum StatementCategory
    {
        Select,
        Update,
        Insert,
        CreatView,
        CreateTable
    }
    #endregion
}
