/*
 * Builds an address record from either one free-text line or separate parts, using DText helpers
 * for parsing. Most constructors set ID to one more than the caller's lastID, so the caller
 * carries the running count. The three-argument form sets ID to -1. Add_1_Six, Add_1_Ten,
 * Add_1_Fifteen and Stub are short derived forms of the address text.
 */
using System;
using DorbeRen;
using Tab2Sql;

namespace Tab2Sql.GarbageIn
{
    public class Address
    {
        public int ID, Lo_Code, Door;
        public string Street, Door_Suffix, UPRN, Add_1, Add_1_Six, Add_1_Ten, Add_1_Fifteen, Add_2, Add_3,
            District, Post_Code, Post_Stub, Full_Address, Full_Address2, Stub;

        /// <summary>
        /// Post_Code and Post_Stub stay null when the helpers return empty strings.
        /// </summary>
        public Address(string unknownInput, int lastID)
        {
            Full_Address = unknownInput;
            string postcode = DText.GetPostCode(unknownInput);
            if (postcode.Length > 0)
                Post_Code = postcode;
            string poststub = DText.GetPostStub(unknownInput);
            if (poststub.Length > 0)
                Post_Stub = poststub;

            // Add_1 is the part left of a comma when there is one, with any trailing comma
            // removed; without a comma it is the whole input.
            if (unknownInput.Contains(","))
            {
                Add_1 = DText.LeftOf(unknownInput, ",");
                Add_1 = Add_1.TrimEnd(',');
            }
            else
                Add_1 = unknownInput;

            // The text is uppercased and its spaces removed before DText.Left is applied; for
            // example, "12 High St" becomes "12HIGHST".
            Add_1_Six = Add_1.ToUpper().Replace(" ", "");
            Add_1_Six = DText.Left(Add_1_Six, 6);

            // Unlike Add_1_Six, these two are cut from the full input rather than from Add_1, then
            // trimmed of outer spaces and a trailing comma.
            Add_1_Ten = DText.Left(unknownInput, 10).Trim().TrimEnd(',');
            Add_1_Fifteen = DText.Left(unknownInput, 15).Trim().TrimEnd(',');

            District = DText.GetDistrict(unknownInput).ToUpper();
            Full_Address = unknownInput;
            Full_Address2 = unknownInput;

            // Stub is the first space-separated piece of JustLetters' output.
            Stub = DText.JustLetters(Full_Address).Split(' ')[0];

            // The door number comes from the digits in the first 15 characters. Empty text, or a
            // value too large for an int, fails TryParse and leaves Door at 0.
            var digits = DText.JustNumbers(DText.Left(unknownInput, 15));
            var isParsable = Int32.TryParse(digits, out Door);
            if (isParsable == false)
                Door = 0;

            ID = lastID + 1;
        }

        public Address(string add1, string add2, string add3,
            string postcode, string poststub, int door, string doorsuffix, string uprn, int locode, int lastID)
        {
            Lo_Code = locode;
            UPRN = uprn;
            Add_1 = add1;
            Add_2 = add2;
            Add_3 = add3;
            Post_Code = postcode;
            Post_Stub = poststub;
            Door = door;
            Door_Suffix = doorsuffix;
            ID = lastID + 1;
        }

        public Address(string add1, string uprn, int locode)
        {
            Lo_Code = locode;
            UPRN = uprn;
            Add_1 = add1;
            // Marks a record built without a running count.
            ID = -1;
        }

        /// <summary>
        /// add1 and district are uppercased, so neither may be null. Here the Ten and Fifteen
        /// prefixes come from add1, not from the full address.
        /// </summary>
        public Address(string add1, string add2, string add3, string district,
            string postcode, string poststub, string door, string doorsuffix,
            string uprn, string locode, string fulladdress, int lastID)
        {
            UPRN = uprn;
            Add_1 = add1;
            Add_1_Ten = DorbeRen.DText.Left(Add_1, 10);
            Add_1_Six = Add_1.ToUpper().Replace(" ", "");
            Add_1_Six = DText.Left(Add_1_Six, 6);
            Add_1_Fifteen = DorbeRen.DText.Left(Add_1, 15);
            Add_2 = add2;
            Add_3 = add3;
            Post_Code = postcode;
            Post_Stub = poststub;
            District = district.ToUpper();
            Full_Address = fulladdress;
            Full_Address2 = fulladdress;
            // Non-numeric door or locode text falls back to 0.
            var isParseable = Int32.TryParse(door, out Door);
            if (isParseable == false) Door = 0;
            isParseable = Int32.TryParse(locode, out Lo_Code);
            if (isParseable == false) Lo_Code = 0;
            Door_Suffix = doorsuffix;
            ID = lastID + 1;
            Stub = DText.JustLetters(Full_Address).Split(' ')[0];
        }

        /// <summary>
        /// Leaves every field at its default, for callers that set the fields themselves.
        /// </summary>
        public Address()
        {
        }
    }
}
