/*
 * Matches pasted lines against address records read from a SQLite database through sDB and writes
 * tab-separated results into the shared output StringBuilder. Each public Match method turns the
 * input rows into Address objects with ConvertToAddressList, loads stored records with one of the
 * GetAddressList overloads, joins the two lists with LINQ and appends one line per result.
 * MatchUPRN and MatchAddress are left joins on one exact field, so every pasted line appears even
 * without a match. MatchImperfect is an inner join on a composite key whose results are then
 * grouped by pasted address. Output is only ever appended to here, so repeated calls pile up text
 * until a caller replaces the buffer through Output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Tab2Sql.Classes.db;
using SqlParser;
using Tab2Sql.GarbageIn;


namespace Tab2Sql.Forms
{
    public class GarbageIn
    {
        /// <summary>
        /// Collects the text of every match call; the constructor creates it and the Output setter
        /// can swap it.
        /// </summary>
        private StringBuilder output;
        private List<string> matchList;
        /// <summary>
        /// Holds the DataTable from the most recent GetAddressList call and is overwritten on each
        /// load.
        /// </summary>
        DataTable AddressList;

        Classes.db.sqliteDB sDB;

        /// <summary>
        /// Tells ConvertToAddressList which field a pasted row fills; Unknown hands the raw row to
        /// the Address(string, int) constructor instead.
        /// </summary>
        enum FieldType
        {
            UPRN,
            Add_1,
            Unknown,
        }

        /// <summary>
        /// Assigning a new StringBuilder is the way to start a fresh result, since the match
        /// methods only append.
        /// </summary>
        public StringBuilder Output
        {
            get { return this.output; }
            set { this.output = value; }
        }

        public List<string> MatchList
        {
            get { return this.matchList; }
        }

        public GarbageIn()
        {
            output = new StringBuilder();
            matchList = new List<string>();
            // The program's own database in the working directory, the one internalDB fills.
            sDB = new Tab2Sql.Classes.db.sqliteDB("the.db");
        }

        /// <summary>
        /// Left-joins pasted UPRNs to the Lite table on exact string equality. A pasted line with
        /// no stored match pairs with a new Address(), and a UPRN stored twice yields two output
        /// lines with the same ID. Lines are written as ID, UPRN, stored Add_1, ordered by pasted
        /// line number.
        /// </summary>
        public void MatchUPRN(String[] input)
        {
            List<Address> pastedAddresses = ConvertToAddressList(input, FieldType.UPRN);
            List<Address> storedAddresses = GetAddressList();

            var match = pastedAddresses.GroupJoin(storedAddresses,
                                   p1 => p1.UPRN,
                                   o1 => o1.UPRN,
                                   (p1, storedMatches) => new { p1, storedMatches })
                                .SelectMany(a => a.storedMatches.DefaultIfEmpty(new Address()),
                                            (a, add) => new { a,add})
                                .OrderBy(a=>a.a.p1.ID)
                                .Select(a=>new
                                {  a.a.p1.ID,a.a.p1.UPRN,a.add.Add_1});

            foreach (var m in match)
            {
                output.AppendFormat("{0} \t {1} \t   {2}\n", m.ID, m.UPRN, m.Add_1);
            }
        }

        /// <summary>
        /// Same left join as MatchUPRN but keyed on exact Add_1 text, so any difference in case or
        /// spacing means no match. UPRN comes from the stored record and Add_1 from the pasted row,
        /// written as ID, pasted address, stored UPRN.
        /// </summary>
        public void MatchAddress(String[] input)
        {
            List<Address> pastedAddresses = ConvertToAddressList(input, FieldType.Add_1);
            List<Address> storedAddresses = GetAddressList();

            var match = pastedAddresses.GroupJoin(storedAddresses,
                                   p1 => p1.Add_1,
                                   o1 => o1.Add_1,
                                   (p1, storedMatches) => new { p1, storedMatches })
                                .SelectMany(a => a.storedMatches.DefaultIfEmpty(new Address()),
                                            (a, add) => new { a, add })
                                .OrderBy(a => a.a.p1.ID)
                                .Select(a => new { 
                                    a.a.p1.ID, 
                                    a.add.UPRN, 
                                    a.a.p1.Add_1 
                                });

            foreach (var m in match)
            {
                output.AppendFormat("{0} \t {1} \t   {2}\n", m.ID, m.Add_1, m.UPRN);
            }
        }

        /// <summary>
        /// Inner-joins pasted rows, parsed by Address(string, int), against staticAddress records,
        /// so pasted lines with no stored match produce no output. Results are grouped by the
        /// pasted Full_Address2, and each group writes one summary line with the first and last
        /// stored Full_Address and the row count.
        /// </summary>
        public void MatchImperfect(String[] input)
        {
            List<Address> pastedAddresses = ConvertToAddressList(input, FieldType.Unknown);
            List<Address> storedAddresses = GetAddressList(true);

            // Anonymous-type keys compare member by member, so both Add_1_Six and Stub must be
            // equal for a pair to form.
            var match = pastedAddresses.Join(storedAddresses,
                                    p1 => new { p1.Add_1_Six,p1.Stub },
                                    o1 => new { o1.Add_1_Six,o1.Stub },
                                   (p1, o1) =>    new {p1, o1 })
                                .OrderBy(a=>a.p1.ID)
                                .Select(a=>new
                                {   a.p1.ID, 
                                    a.p1.Add_1_Six, 
                                    a.p1.Post_Stub,
                                    a.p1.Door,
                                    a.p1.District,
                                    a.o1.Add_1,
                                    a.o1.UPRN,
                                    a.o1.Full_Address,
                                    a.p1.Full_Address2,
                                    a.p1.Stub,
                                });

            // Second pass joins again on the same key, so each result keeps the database rows the
            // first pass found for its line.
            match = match.Join(storedAddresses,
                                p1 => new { p1.Add_1_Six, p1.Stub },
                                o1 => new { o1.Add_1_Six, o1.Stub },
                                (p1, o1) => new { p1, o1 })
                         .OrderBy(a => a.p1.ID)
                         .Select(a => new
                         {
                             a.p1.ID,
                             a.p1.Add_1_Six,
                             a.p1.Post_Stub,
                             a.p1.Door,
                             a.p1.District,
                             a.o1.Add_1,
                             a.o1.UPRN,
                             a.o1.Full_Address,
                             a.p1.Full_Address2,
                             a.p1.Stub,
                         });

            // Distinct compares the anonymous objects on every projected member and drops
            // identical rows. Rows with a null UPRN are removed before grouping. Within a group,
            // Distinct counts the different stored Full_Address values. Example: three rows where
            // two share a Full_Address give Count 3 and Distinct 2, which is flagged.
            var dedup = match.Distinct()
            .Where(n1 => n1.UPRN != null)
            .GroupBy(n1 => n1.Full_Address2)
            .Select(g => new { Term = g.Key, Count = g.Count(), First = g.First(), Last = g.Last(), Distinct = g.Select(n1 => n1.Full_Address).Distinct().Count()});

            foreach (var d in dedup)
            {
                string term = d.Term;
                int resultCount = d.Count;
                string resultFirst = d.First.Full_Address;
                string resultLast = d.Last.Full_Address;
                
                // A group of several rows is flagged when its Full_Address values differ.
                if (resultCount > 1 && d.Distinct > 1)
                {
                    // More than one distinct possible match, so highlight the line
                    output.AppendFormat("\n--------------------->\t{0}\t|{1}\t|{2}\t|{3}\t|\t", term, resultFirst, resultLast, resultCount);
                }
                else
                {
                    // Single-row groups, and groups whose rows all share one stored Full_Address,
                    // take the short arrow. For example, Count 2 with Distinct 1 prints the same
                    // address as both first and last.
                    output.AppendFormat("\n->\t{0}\t|{1}\t|{2}\t|{3}\t|\t", term, resultFirst, resultLast, resultCount);
                }


            }
        }

        /// <summary>
        /// Builds one Address per non-empty row, filling the field named by fieldType and setting
        /// the other field to the literal UNKNOWN. An empty array gives an empty list, and a null
        /// element throws at row.Length.
        /// </summary>
        private static List<Address> ConvertToAddressList(String[] input, FieldType fieldType)
        {
            int lineNumber = 0;
            List<Address> addressList = new List<Address>();
            
            foreach (string row in input)
            {
                // lineNumber counts every input row, blank ones included, so IDs stay equal to the pasted
                // line numbers, counting from 1. Blank rows are skipped but still use up a number.
                lineNumber++;
                // For example, input {"A", "", "B"} yields two Address objects with IDs 1 and 3.
                if (row.Length > 0)
                {
                    switch (fieldType)
                    {
                        case FieldType.UPRN:
                            // Given UPRNs, add 'UNKNOWN' to blank add_1
                            addressList.Add(new Address() { ID = lineNumber, UPRN = row, Add_1 = "UNKNOWN" });
                            break;
                        case FieldType.Add_1:
                            // Given addresses, add 'UNKNOWN' to blank UPRN
                            addressList.Add(new Address() { ID = lineNumber, UPRN = "UNKNOWN", Add_1 = row });
                            break;
                        case FieldType.Unknown:
                            // Unknown, so need to attempt to identify
                            addressList.Add(new Address(row,lineNumber));
                            break;
                        // Reached only by a FieldType value outside the three named ones; it
                        // treats the row as an address, like the Add_1 case.
                        default:
                            addressList.Add(new Address() { ID = lineNumber, UPRN = "UNKNOWN", Add_1 = row });
                            break;
                    }
                }
            }
            
            return addressList;
        }

        /// <summary>
        /// Reads every Lite row and keeps Lo_Code as ID, plus UPRN and Add_1 as strings. A database
        /// NULL in UPRN or Add_1 becomes an empty string through DBNull's ToString. A Lo_Code that
        /// Convert.ToInt32 cannot convert stops the load with an exception.
        /// </summary>
        private List<Address> GetAddressList()
        {
            AddressList = sDB.RenderSql("SELECT Lo_Code,UPRN, Add_1 FROM Lite");
            List<Address> addressList = new List<Address>();

            foreach (DataRow row in AddressList.Rows)
            {
                addressList.Add(new Address() { ID = Convert.ToInt32(row["Lo_Code"]), UPRN = row["UPRN"].ToString(), Add_1 = row["Add_1"].ToString()});
            }

            return addressList;
        }

        /// <summary>
        /// Loads full Address objects for MatchImperfect. The bool parameter only tells this
        /// overload apart from the parameterless one.
        /// </summary>
        private List<Address> GetAddressList(bool variant)
        {
            // Here rowIndex counts from 0 and is only a row position. Lo_Code is passed separately,
            // unlike the parameterless overload that puts Lo_Code into ID.
            int rowIndex = 0;
            // In SQL, a NULL tenure makes tenure<>'DIS' unknown, so those rows are left out along
            // with the DIS ones.
            AddressList = sDB.RenderSql("SELECT Lo_Code,UPRN,Add_1,Add_2,Add_3,District,House_No, House_NO_Suffix,Post_Code,Post_Stub,Full_Address FROM staticAddress where tenure<>'DIS'");

            List<Address> addressList = new List<Address>();

            foreach (DataRow row in AddressList.Rows)
            {
                addressList.Add(new Address( row["Add_1"].ToString(), 
                                            row["Add_2"].ToString(), 
                                            row["Add_3"].ToString(),
                                            row["District"].ToString(),
                                            row["Post_Code"].ToString(), 
                                            row["Post_Stub"].ToString(), 
                                            row["House_No"].ToString(),
                                            row["House_No_Suffix"].ToString(),
                                            row["UPRN"].ToString(),
                                            row["Lo_Code"].ToString(),
                                            row["Full_Address"].ToString(),
                                            rowIndex));
                rowIndex++;
            }

            return addressList;
        }

        /// <summary>
        /// Copies the rows of dt that match a DataTable.Select filter expression into a new table
        /// with the same schema. Any exception, such as a malformed filter, returns an empty table
        /// with no columns instead of throwing.
        /// </summary>
        private DataTable filterTable(string strFilter, DataTable dt)
        {
            try
            {
                DataTable dtFiltered = dt.Clone();
                // Suspends notifications, index maintenance and constraints on the new table while
                // rows are imported.
                dtFiltered.BeginLoadData();
                foreach (DataRow row in dt.Select(strFilter))
                {
                    dtFiltered.ImportRow(row);
                }
                return dtFiltered;
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

    }
}
