/*
 * Enumerations shared across the converter: statement style, delimiters, row identifiers,
 * column-name handling, headings, detected data and numeric kinds, output modes, date layouts and
 * SQL dialects.
 */
using Tab2Sql.Properties;

namespace Tab2Sql
{
    public enum SqlStatementType
    {
        Standard,
        MultiInsert,
        IntoExisting,
        DataMode
    }

    public enum DelimiterEnum
    {
        Tab, Comma, Pipe, Fixed, Other
    }

    public enum RowID
    {
        AddRowNumber,
        AddRowGUID,
        None
    }

    /// <summary>
    /// Read by tsvHelper.columnNameAdjustment, which maps each of these four members to its own
    /// rewrite.
    /// </summary>
    public enum HandlingOfColumnNames
    {
        NoChanges, JustAddQuotes, Standard, UseUnderscores
    }

    public enum ColumnHeadings
    {
        IncludeColumnHeadings, None
    }

    /// <summary>
    /// Data types
    /// </summary>
    public enum DataTypes
    {
        unknown,
        NULL,
        datetime,
        integer,
        bigint,
        numeric,
        numericScientific,
        percentage,
        varchar
    }

    public enum NumericStatus
    {
        NotNumeric,
        GeneralNumeric,
        ScientificNotation,
        HexDecimal,
        WholeNumber,
        FloatingPoint,
        FormattedNumber
    }

    public enum OutputTypes
    {
        Default,
        LimitedOutput,
        JustCreateStatement,
        DataOutput
    }

    public enum DateForms
    {
        /// <summary>
        /// Each name gives the field order and then the separator; the two-digit-year forms have no
        /// NONE variant.
        /// </summary>
        DDMMYYYY_SLASHES, DDMMYYYY_PERIODS, DDMMYYYY_HYPHENS, DDMMYYYY_NONE, MMDDYYYY_SLASHES, MMDDYYYY_PERIODS, MMDDYYYY_HYPHENS, MMDDYYYY_NONE, YYYYMMDD_SLASHES, YYYYMMDD_HYPHENS, YYYYMMDD_PERIODS, YYYYMMDD_NONE, DDMMYY_SLASHES, DDMMYY_PERIODS, DDMMYY_HYPHENS, MMDDYY_SLASHES, MMDDYY_PERIODS, MMDDYY_HYPHENS, DDmmmmYYYY_SPACES, mmmmDDYYYY_SPACES, UNIX_EPOCH_TIME
    }

    /// <summary>
    /// Sql compatibilities available
    /// </summary>
    public enum SqlVariants
    {
        /// <summary>
        /// TSV2SQL's two-argument constructor copies one of these into Options.SqlVariant.
        /// </summary>
        TSql, SQLite, Informix, ANSI, SqlAnywhere, MSAccess
    }
}
