/*
 * Classifies a single SQL token into a category and maps categories to display colours.
 * GetSqlWordCategory checks the token against fixed lists of functions, commands, data types and
 * operators. It then falls back to shape tests for numbers, quoted literals and comments, and
 * anything else is treated as an object name. GetColour turns that category into a System.Drawing
 * colour, so the two work together to colour each token. Neither keeps state between calls.
 */
using System;
using System.Linq;
using System.Drawing;
using DorbeRen;

namespace SqlParser
{
    /// <summary>
    /// Holds the static token classifier and has no fields.
    /// </summary>
    class WordClass
    {
        /// <summary>
        /// Matching is done on the upper-cased token against arrays rebuilt on every call; a null
        /// token throws at the first ToUpper call.
        /// </summary>
        public static SqlWordCategory GetSqlWordCategory(string currentWord)
        {
            //Category Sql Functions
            //"aggregates"
           string SqlFunctionNames = "@@CONNECTIONS,@@CPU_BUSY,@@CURSOR_ROWS,@@DATEFIRST,@@DBTS,@@ERROR,@@FETCH_STATUS"
                 + ",@@IDENTITY,@@IDLE,@@IO_BUSY,@@LANGID,@@LANGUAGE,@@LOCK_TIMEOUT,@@MAX_CONNECTIONS,@@MAX_PRECISION"
                 + ",@@NESTLEVEL,@@OPTIONS,@@PACKET_ERRORS,@@PACK_RECEIVED,@@PACK_SENT,@@PROCID,@@REMSERVER"
                 + ",@@ROWCOUNT,@@ROWCOUNT,@@SERVERNAME,@@SERVICENAME,@@SPID,@@TEXTSIZE,@@TIMETICKS,@@TOTAL_ERRORS"
                 + ",@@TOTAL_READ,@@TOTAL_WRITE,@@TRANCOUNT,@@TRANCOUNT,@@VERSION,ABS,ACOS,APP_NAME,ASCII"
                 + ",ASIN,ATAN,ATN2,AVG,BINARY_CHECKSUM,CASE,CAST,CEILING,CHARINDEX,CHECKSUM,CHECKSUM_AGG,COALESCE"
                 + ",COLLATIONPROPERTY,COLUMNPROPERTY,COL_LENGTH,COL_NAME,CONVERT,COS,COT,COUNT,COUNT_BIG,CURRENT_TIMESTAMP"
                 + ",CURRENT_USER,CURSOR_STATUS,DATABASEPROPERTY,DATABASEPROPERTYEX,DATALENGTH,DATENAME,DAY,DB_ID,DB_NAME"
                 + ",DEGREES,DIFFERENCE,EXP,FILEGROUPPROPERTY,FILEGROUP_ID,FILEGROUP_NAME,FILEPROPERTY,FILE_ID,FILE_NAME"
                 + ",FLOOR,FORMATMESSAGE,FULLTEXTCATALOGPROPERTY,FULLTEXTSERVICEPROPERTY,fn_helpcollations,fn_listextendedproperty"
                 + ",fn_servershareddrives,fn_trace_geteventinfo,fn_trace_getfilterinfo,fn_trace_getinfo,fn_trace_gettable,fn_virtualfilestats"
                 + ",fn_virtualfilestats,GETANSINULL,GETDATE,GROUPING,HAS_DBACCESS,HOST_ID,HOST_NAME,IDENTITY,IDENT_CURRENT,IDENT_INCR,IDENT_SEED"
                 + ",INDEXKEY_PROPERTY,INDEXPROPERTY,INDEX_COL,ISDATE,ISNULL,ISNUMERIC,IS_MEMBER,IS_SRVROLEMEMBER,LEFT,LEN,LOG,LOG10"
                 + ",LOWER,LTRIM,MAX,MIN,MONTH,NEWID,NULLIF,OBJECTPROPERTY,OBJECT_ID,OBJECT_NAME,PARSENAME,PATINDEX,PERMISSIONS,PI"
                 + ",POWER,QUOTENAME,RADIANS,RAND,REPLACE,REPLICATE,REVERSE,RIGHT,ROUND,ROWCOUNT_BIG,RTRIM,SCOPE_IDENTITY,SERVERPROPERTY"
                 + ",SESSIONPROPERTY,SESSION_USER,SIGN,SIN,SOUNDEX,SPACE,SQL_VARIANT_PROPERTY,SQRT,SQUARE,STATS_DATE,STDEV,STDEVP,STR"
                 + ",STUFF,SUBSTRING,SUM,SUSER_SID,SUSER_SNAME,SYSTEM_USER,TAN,TEXTPTR,TEXTVALID,TYPEPROPERTY,UNICODE,UPPER,USER,USER_ID"
                 + ",USER_NAME,VAR,VARP,YEAR,ROW_NUMBER(),PARTITION,DATEDIFF";
             // Entries are split on commas, so a token only matches an entry exactly, such as
             // ROW_NUMBER() including its brackets.
             string[] SqlFunctions = SqlFunctionNames.Split(',');

            //Sql Commands 
             string[] SqlCommands = "ABSOLUTE,ACTION,ADD,ALTER,AS,ASC,AT,AUTHORIZATION,BACKUP,BEGIN,BREAK,BROWSE,BULK,BY,CASCADE,CHECK,CHECKPOINT,CLOSE,CLUSTERED,COLLATE,COLUMN,COMMIT,COMMITTED,COMPUTE,CONFIRM,CONNECT,CONNECTION,CONSTRAINT,CONTAINS,CONTAINSTABLE,CONTINUE,CONTROLROW,CREATE,CUBE,CURRENT,CURRENT_DATE,CURRENT_TIME,DATABASE,DATE,DBCC,DEALLOCATE,DECLARE,DEFAULT,DELETE,DENY,DESC,DISK,DISTINCT,DISTRIBUTED,DOUBLE,DROP,DUMMY,DUMP,DYNAMIC,ELSE,END,END-EXEC,ERRLVL,ERROREXIT,ESCAPE,EXCEPT,EXEC,EXECUTE,EXIT,FALSE,FETCH,FILE,FILLFACTOR,FIRST,FLOPPY,FOR,FOREIGN,FORWARD_ONLY,FREE,FREETEXT,FREETEXTTABLE,FROM,FULL,FUNCTION,GLOBAL,GO,GOTO,GRANT,GROUP,HAVING,HOLDLOCK,HOUR,IDENTITYCOL,IDENTITY_INSERT,IF,IGNORE,INDEX,INNER,INSENSITIVE,INSERT,INTERSECT,INTO,IS,ISOLATION,KEY,KILL,LAST,LEVEL,LINENO,LOAD,LOCAL,MINUTE,MIRROREXIT,MODIFY,MOVE,NATIONAL,NEXT,NO,NOCHECK,NONCLUSTERED,NOUNLOAD,OF,OFF,OFFSETS,ON,ONLY,OPEN,OPENDATASOURCE,OPENQUERY,OPENROWSET,OPENXML,OPTION,ORDER,OUT,OUTPUT,OVER,PARTIAL,PERCENT,PERM,PERMANENT,PIPE,PLAN,PRECISION,PREPARE,PRIMARY,PRINT,PRIOR,PRIVILEGES,PROC,PROCEDURE,PROCESSEXIT,PUBLIC,RAISERROR,READ,READTEXT,READ_ONLY,RECONFIGURE,RECOVERY,REFERENCES,RELATIVE,REPEATABLE,REPLICATION,RESTORE,RESTRICT,RETURN,RETURNS,REVOKE,ROLLBACK,ROLLUP,ROWGUIDCOL,ROWS,RULE,SAVE,SCHEMA,SCROLL,SECOND,SECTION,SELECT,SEQUENCE,SERIALIZABLE,SET,SETUSER,SHUTDOWN,SIZE,STATIC,STATISTICS,STATS,TABLE,TAPE,TEMP,TEMPORARY,THEN,TIME,TO,TOP,TRAN,TRANSACTION,TRANSLATION,TRIGGER,TRUE,TRUNCATE,TSEQUAL,UNCOMMITTED,UNION,UNIQUE,UPDATE,UPDATETEXT,USE,VALUES,VARYING,VIEW,WAITFOR,WHEN,WHERE,WHILE,WITH,WORK,WRITETEXT".Split(',');
            //data types 
             string[] SqlDataTypes = "BIGINT,BINARY,BIT,CHAR,CURSOR,CHARACTER,DATETIME,DEC,DECIMAL,FLOAT,IMAGE,INT,INTEGER,MONEY,NCHAR,NTEXT,NUMERIC,NVARCHAR,REAL,SMALLDATETIME,SMALLINT,SMALLMONEY,SQL_VARIANT,SYSNAME,TEXT,TIMESTAMP,TINYINT,UNIQUEIDENTIFIER,VARBINARY,VARCHAR".Split(',');
            
            //SqlOperators
             string[] SqlOperators = { "%", "&", "(", ")", "*", "+", ",", "-", ".", "// /", "<", "=", ">", "ALL", "BETWEEN", "CROSS", "EXISTS", "IN", "JOIN", "LIKE", "NOT", "NULL", "OR", "SOME", "^", "|", "~", "AND", "ANY", "OUTER" };

            // Starts as SqlUnknown so the fallback block below can tell whether any list matched.
            SqlWordCategory swc = SqlWordCategory.SqlUnknown;
            // The checks are independent ifs, not else-ifs: a token found in several lists ends
            // with the last match, so function beats operator, operator beats data type, and data
            // type beats command.
            if (currentWord == ",")
            {
                swc = SqlWordCategory.SqlComma;
            }
            if (SqlCommands.Contains(currentWord.ToUpper()))
            {
                swc = SqlWordCategory.SqlCommand;
            }
            if (SqlDataTypes.Contains(currentWord.ToUpper()))
            {
                swc = SqlWordCategory.SqlDataType;
            }
            // Operators include punctuation and word operators alike; comparison is on the
            // upper-cased token, so "and" or "like" match too.
            if (SqlOperators.Contains(currentWord.ToUpper()))
            {
                swc = SqlWordCategory.SqlOperator;
            }
            // Example: "count" becomes "COUNT", is found in the function list, and is returned as
            // SqlFunction whatever the earlier lists said.
            if (SqlFunctions.Contains(currentWord.ToUpper()))
            {
                swc = SqlWordCategory.SqlFunction;
            }
           
            // Shape-based fallback for tokens in no list; every branch assigns a category, so
            // SqlUnknown is never returned.
            if (swc == SqlWordCategory.SqlUnknown)
            {
                // Value tests run first, via string extension methods, ahead of the quote and
                // comment tests.
                if (currentWord.ToUpper().IsNumeric() || currentWord.ToUpper().IsStringDecimal())
                {
                    swc = SqlWordCategory.SqlValue;
                }
                else 
                if (currentWord.StartsWith("'") && currentWord.EndsWith("'"))

                {
                    // Any token that both starts and ends with a single quote is a literal; a lone
                    // quote character satisfies both tests on its own.
                    swc = SqlWordCategory.SqlLiteral;
                }
                else
                    if (currentWord.StartsWith("--"))
                    {
                        // Only a leading double dash marks a comment; a token starting with a
                        // block-comment opener falls through to SqlObject.
                        swc = SqlWordCategory.SqlComment;
                    }
                    else
                    {
                        // All remaining tokens, such as table, column or alias names, count as
                        // objects.
                        swc = SqlWordCategory.SqlObject;
                    }
            }


            return swc;
        }
    }
    /// <summary>
    /// Colour lookup for token categories, used for syntax highlighting.
    /// </summary>
    class SqlColours
    {

        /// <summary>
        /// Categories without a case, such as SqlValue and SqlUnknown, keep the black default.
        /// </summary>
        public static Color GetColour(SqlWordCategory swc)
        {
            //Default to black
            Color textColour = Color.Black;
            // Commands and data types share blue, and literals and single quotes share red, so the
            // colour alone cannot tell those pairs apart.
            switch (swc)
            {
                case SqlWordCategory.SqlCommand:
                    textColour = Color.Blue;
                    break;

                case SqlWordCategory.SqlOperator:
                    // Operators, commas and brackets all share the same mid-grey, RGB 128,128,128.
                    textColour = Color.FromArgb(128, 128, 128);
                    break;

                case SqlWordCategory.SqlDataType:
                    textColour = Color.Blue;
                    break;

                case SqlWordCategory.SqlObject:
                    textColour = Color.Black;
                    break;

                case SqlWordCategory.SqlSingleQuote:
                    textColour = Color.Red;
                    break;

                case SqlWordCategory.SqlLiteral:
                    textColour = Color.Red;
                    break;

                case SqlWordCategory.SqlComment:
                    textColour = Color.Green;
                    break;

                case SqlWordCategory.SqlComma:
                    textColour = Color.FromArgb(128, 128, 128);
                    break;

                case SqlWordCategory.SqlBracketOpen:
                    textColour = Color.FromArgb(128, 128, 128);
                    break;

                case SqlWordCategory.SqlBracketClose:
                    textColour = Color.FromArgb(128, 128, 128);
                    break;

                case SqlWordCategory.SqlFunction:
                    textColour = Color.Fuchsia;
                    break;
            }
            return textColour;
        }
    }
}
