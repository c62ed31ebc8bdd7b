/*
 * Tags each word of a tokenised SELECT or UPDATE statement with the clause it belongs to, in one
 * left-to-right pass. Boolean flags switch on at the keywords SELECT, UPDATE, FROM, WHERE, GROUP
 * and ORDER and never switch off, so every later word inherits the clause of the last keyword
 * seen. Words are updated in place, and the same objects are returned in a new list in input
 * order.
 */
using System.Collections.Generic;

namespace SqlParser
{
    public class SentenceParsing
    {
        public SentenceParsing()
        {
        }

        /// <summary>
        /// Later checks in the loop overwrite earlier ones, so their order sets precedence, and
        /// keyword matches are exact, case-sensitive comparisons. Trace: SELECT a FROM t WHERE x
        /// ORDER BY y gives select, select, from, from, where, where, then orderBy for the last
        /// three.
        /// </summary>
        public static List<SqlWord> AssignPhase(List<SqlWord> mySentence)
        {
            List<SqlWord> returnSentence = new List<SqlWord>();
            //States phases
            bool inSelect = false;
            bool inUpdate = false;
            //state false = not in select, true = in select
            bool stateFrom = false;
            bool stateWhere = false;
            bool stateGroupBy = false;
            bool stateOrderBy = false;
            foreach (SqlWord word in mySentence)
            {
                if (word.WordNo == 0 && word.Word == "SELECT")
                {
                    word.StatePhase = StatementPhase.selectClause;
                    inSelect = true;
                }
                if (word.WordNo == 0 && word.Word == "UPDATE")
                {
                    word.StatePhase = StatementPhase.updateClause;
                    inUpdate = true;
                }
                if (!stateFrom && !inUpdate)
                {
                    if (inSelect)
                    {
                        word.StatePhase = StatementPhase.selectClause;
                    }
                }
                // Before FROM or WHERE, the words of an UPDATE, including the table name, take
                // updateClause; SET then overrides only its own word.
                if  (!stateFrom && inUpdate && !inSelect && !stateWhere)
                {
                        
                        word.StatePhase = StatementPhase.updateClause;
                        
                 }
                if (word.Word == "SET")
                {
                    word.StatePhase = StatementPhase.setClause;
                }

                if (word.Word == "FROM")
                {
                    word.StatePhase = StatementPhase.fromClause;
                    stateFrom = true;
                }
                if (stateFrom && !stateWhere)
                {
                    word.StatePhase = StatementPhase.fromClause;
                }
                if (word.Word == "WHERE")
                {
                    word.StatePhase = StatementPhase.whereClause;
                    stateWhere = true;
                }
                // Where-tagging needs FROM to have been seen already, so in an UPDATE without FROM
                // only the WHERE word itself gets whereClause.
                if (stateFrom)
                {
                    if (stateWhere && !stateGroupBy)
                    {
                        word.StatePhase = StatementPhase.whereClause;
                    }
                }
                if (word.Word == "GROUP")
                {
                    word.StatePhase = StatementPhase.groupByClause;
                    stateGroupBy = true;
                }
                if (stateGroupBy && !stateOrderBy)
                {
                    word.StatePhase = StatementPhase.groupByClause;
                }
                if (word.Word == "ORDER")
                {
                    word.StatePhase = StatementPhase.orderByClause;
                    stateOrderBy = true;
                }
                if (stateOrderBy)
                {
                    word.StatePhase = StatementPhase.orderByClause;
                }
                returnSentence.Add(word);
            }

            return returnSentence;

        }

    }
}
