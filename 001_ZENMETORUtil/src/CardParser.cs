/*
 * Parses magnetic stripe swipe text into card fields and maps a card number prefix to a configured
 * code. Each ParseTrack method finds its track with a regex built from the configurable start
 * sentinel, end sentinel and field separator. It then fills the shared private fields that the
 * read-only properties expose. ParseAllTracks runs track 1, then 2, then 3, so track 2's PAN
 * overwrites track 1's. The constructor clears the fields and loads track 2 delimiters for the
 * current POS from POSUNIT. Clear resets parsed values between swipes.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;


namespace ZENMETOR.Util
{
    public class CardParser
    {
        #region define

        /// <summary>
        /// Configured delimiters. Null or empty means the matching property getter supplies its
        /// default character.
        /// </summary>
        private string _track1SS;
        private string _track1FS;
        private string _track1ES;

        private string _track2SS;
        private string _track2FS;
        private string _track2ES;

        private string _track3SS;
        private string _track3FS;
        private string _track3ES;

        private string _AccountHolderName = "";

        private string _ExpDate = "";
        private string _Track1;
        private string _Track2;
        private string _Track3;

        private string _PAN = "";
        private string _ServiceCode = "";

        private string _DiscretionaryData;
        private string _AdditionalInformation;
        private string _FormatCode;

        #endregion

        #region properties


        /// <summary>
        /// The setters keep only values that are a single character after trimming, so a space is
        /// rejected. Anything else is ignored silently, and the previous or default value stays.
        /// </summary>
        public string Track1SS
        {
            //Track1 sentinel start
            //Track start sentinel is single '%' character
            get { if (string.IsNullOrEmpty(_track1SS)) return "%"; else return _track1SS; }
            set { if (value != null && value.Trim().Length == 1) _track1SS = value; }
        }

        public string Track1FS
        {
            //Track1 format
            //Field Separator ‹^›
            get { if (string.IsNullOrEmpty(_track1FS)) return "^"; else return _track1FS; }
            set { if (value != null && value.Trim().Length == 1) _track1FS = value; }
        }

        public string Track1ES
        {
            //Track1 sentinel end
            get { if (string.IsNullOrEmpty(_track1ES)) return "?"; else return _track1ES; }
            set { if (value != null && value.Trim().Length == 1) _track1ES = value; }
        }

        public string Track2SS
        {
            //Track2 sentinel start
            get { if (string.IsNullOrEmpty(_track2SS)) return ";"; else return _track2SS; }
            set { if (value != null && value.Trim().Length == 1) _track2SS = value; }
        }

        public string Track2FS
        {
            //Track2 format
            //Field Separator '='
            get { if (string.IsNullOrEmpty(_track2FS)) return "="; else return _track2FS; }
            set { if (value != null && value.Trim().Length == 1) _track2FS = value; }
        }

        public string Track2ES
        {
            //Track2 sentinel end
            get { if (string.IsNullOrEmpty(_track2ES)) return "?"; else return _track2ES; }
            set { if (value != null && value.Trim().Length == 1) _track2ES = value; }
        }

        public string Track3SS
        {
            //Track3 sentinel start
            get { if (string.IsNullOrEmpty(_track3SS)) return ";"; else return _track3SS; }
            set { if (value != null && value.Trim().Length == 1) _track3SS = value; }
        }

        public string Track3FS
        {
            //Track3 format
            //Field Separator '='
            get { if (string.IsNullOrEmpty(_track3FS)) return "="; else return _track3FS; }
            set { if (value != null && value.Trim().Length == 1) _track3FS = value; }
        }

        public string Track3ES
        {
            //Track3 sentinel end
            get { if (string.IsNullOrEmpty(_track3ES)) return "?"; else return _track3ES; }
            set { if (value != null && value.Trim().Length == 1) _track3ES = value; }
        }

        public string Track1
        {
            get { return _Track1; }
        }

        public string Track2
        {
            get { return _Track2; }
        }

        public string Track3
        {
            get { return _Track3; }
        }

        /// <summary>
        /// Unlike the other parsed values, PAN can be set from outside. ParseTrack1 replaces it
        /// only with a longer number.
        /// </summary>
        public string PAN
        {
            get { return _PAN; }
            set { _PAN = value; }
        }

        public string AccountHolderName
        {
            get { return _AccountHolderName; }
        }

        public string ExpDate
        {
            get { return _ExpDate; }
        }

        public string ServiceCode
        {
            get { return _ServiceCode; }
        }

        public string DiscretionaryData
        {
            get { return _DiscretionaryData; }
        }

        public string AdditionalInformation
        {
            get { return _AdditionalInformation; }
        }

        public string FormatCode
        {
            get { return _FormatCode; }
        }

        #endregion

        #region parsers

        /// <summary>
        /// Returns 1 when a track 1 block is found, else 0. The inner text is split on the first
        /// character of Track1FS. Field 0 is a one-character format code followed by the PAN, field
        /// 1 is the name, and field 2 holds the expiry, service code and additional information.
        /// </summary>
        public int ParseTrack1(string input)
        {
            // The start sentinel goes into the pattern unescaped, while the end sentinel is
            // escaped. The middle part excludes a literal '?' whatever Track1ES is.
            string pattern = Track1SS + @".[^\?]+\" + Track1ES;
            Match m = System.Text.RegularExpressions.Regex.Match(input, pattern, RegexOptions.None);

            if (m.Success)
            {
                _Track1 = m.Value;

                if (_Track1.Length > 3)
                {
                    //Remove the start and end sentinels
                    string sData = _Track1.Substring(1, _Track1.Length - 2);
                    //Split into the various fields.
                    string[] fields = sData.Split(Track1FS[0]);
                    //is there enough to get card type etc


                    if (fields.Length > 0 && fields[0].Length > 1)
                    {
                        _FormatCode = fields[0].Substring(0, 1);
                        // Keeps the longer PAN, so a PAN already set is not shortened. A longer
                        // value left from an earlier swipe also survives unless Clear runs first.
                        if (_PAN.Length < fields[0].Substring(1).Length)
                        {
                            _PAN = fields[0].Substring(1);
                        }
                    }
                    if (fields.Length > 1 && (fields[1].Length >= 0))
                    {
                        //Check for insane names
                        if (fields[1].Length > 32)
                        {
                            return 0;
                        }
                        _AccountHolderName = fields[1];
                    }
                    if (fields.Length > 2 && fields[2].Length > 3)
                    {
                        // For field 2 "2512101extra", the first four characters "2512" are stored
                        // swapped as "1225", the service code becomes "101", and the additional
                        // information becomes "extra". The comparison is against the stored
                        // swapped value, not the raw four characters.
                        if (_ExpDate != fields[2].Substring(0, 4))
                        {
                            _ExpDate = fields[2].Substring(0, 4);
                            _ExpDate = _ExpDate.Substring(2, 2) + _ExpDate.Substring(0, 2);
                        }
                        if (fields[2].Length >= 7)
                        {
                            _ServiceCode = fields[2].Substring(4, 3);
                        }
                        if (fields[2].Length > 7)
                        {
                            _AdditionalInformation = fields[2].Substring(7);
                        }
                    }
                }

                return 1;
            }
            else return 0;
    
        }

        /// <summary>
        /// Returns 2 on a match, else 0. Only digits and ':', '&lt;', '=', '&gt;' may appear
        /// between the sentinels, and the input is trimmed before matching. Unlike track 1, field 0
        /// always overwrites the PAN when it is longer than one character.
        /// </summary>
        public int ParseTrack2(string input)
        {
            //Track 2 start: A semicolon character. Character ";" hexadecimal value of 3B.
            //Track 2 characters: numeric only 
            //=			Field separator: An equal sign character. Character "=" hexadecimal value of 3D. 
            //Track 2 characters: numeric only 
            //?			Track 2 stop: Question mark character. Character "?" hexadecimal value of 3F.
            string pattern = Track2SS + "[0-9:<=>]+\\" + Track2ES;
            Match m = System.Text.RegularExpressions.Regex.Match(input.Trim(), pattern, RegexOptions.None);

            if (m.Success)
            {
                _Track2 = m.Value;

                if (_Track2.Length > 3)
                {
                    //Remove the start and end sentinels
                    string sData = _Track2.Substring(1, _Track2.Length - 2).Trim();
                    //Split into the various fields.
                    string[] fields = null;

                    // Track2FS falls back to "=" when no separator is configured.
                    if (!string.IsNullOrEmpty(Track2FS))
                        fields = sData.Split(Track2FS[0]);

                    if (fields != null)
                    {
                        if (fields.Length > 0 && fields[0].Length > 1)
                        {
                            _PAN = fields[0].Substring(0).Trim();
                        }

                        if (fields.Length > 1 && fields[1].Length > 3)
                        {

                            // Uses the same four-character swap as track 1, so "2512" becomes
                            // "1225". The following three characters give the service code and the
                            // rest the discretionary data, both trimmed.
                            if (_ExpDate != fields[1].Substring(0, 4))
                            {

                                _ExpDate = fields[1].Substring(0, 4);
                                _ExpDate = _ExpDate.Substring(2, 2) + _ExpDate.Substring(0, 2);
                            }

                            if (fields[1].Length >= 7)
                            {
                                _ServiceCode = fields[1].Substring(4, 3).Trim();
                            }

                            if (fields[1].Length > 7)
                            {
                                _DiscretionaryData = fields[1].Substring(7).Trim();
                            }
                        }

                    }
                    else
                        _PAN = sData;

                }

                return 2;
            }
            else return 0;
        }

        /// <summary>
        /// Returns 3 when a block matching the same character set as track 2 is found. The match is
        /// kept in Track3, but no fields are stored.
        /// </summary>
        public int ParseTrack3(string input)
        {
            string pattern = Track3SS + "[0-9:<=>]+\\" + Track3ES;
            Match m = System.Text.RegularExpressions.Regex.Match(input.Trim(), pattern, RegexOptions.None);

            if (m.Success)
            {
                _Track3 = m.Value;

                if (_Track3.Length > 3)
                {
                    //Remove the start and end sentinels
                    string sData = _Track3.Substring(1, _Track3.Length - 2).Trim();
                    //Split into the various fields.
                    string[] fields = sData.Split(Track3FS[0]);
                }

                return 3;
            }
            else return 0;
        }

        /// <summary>
        /// Sums per-track codes: 1 for track 1, 2 for track 2 and 3 for track 3. For example, input
        /// holding tracks 1 and 2 gives 1 + 2 = 3, and all three give 6; 0 means nothing matched.
        /// </summary>
        public int ParseAllTracks(string input)
        {
            int iRet = 0;
            iRet += ParseTrack1(input);
            int track2 = ParseTrack2(input);
            iRet += track2;
            // Each track adds its own code, so all three give 6. Track 3 shares track 2's start
            // sentinel, so it is looked for only after track 2.
            iRet += ParseTrack3(track2 == 0 ? input : input.Substring(input.IndexOf(_Track2) + _Track2.Length));


            if (iRet> 6 )
            {
                return iRet * -1;
            }

            return iRet;

        }

        #endregion

        /// <summary>
        /// Resets only parsed values. Configured sentinels and separators are kept, so one instance
        /// can be reused across swipes.
        /// </summary>
        public void Clear()
        {
            _AccountHolderName = "";
            _AdditionalInformation = "";
            _DiscretionaryData = "";
            _ExpDate = "";
            _FormatCode = "";
            _PAN = "";
            _ServiceCode = "";
            _Track1 = "";
            _Track2 = "";
            _Track3 = "";

        }

        /// <summary>
        /// LoginTrack must run after Clear. It sets the track 2 delimiters, which the getters would
        /// otherwise default.
        /// </summary>
        public CardParser()
        {
            Clear();

            LoginTrack();
        }
        /// <summary>
        /// Picks a code from the number's leading digits and length, writes it to strcode, and
        /// returns what clsConfig.codeval gives for it. Returns "" and leaves strcode unchanged
        /// when nothing matches. Tests run top to bottom, so the first matching rule wins.
        /// </summary>
        public string numtocomp(string _cardno, ref string strcode)
        {
            if (_cardno.StartsWith("4") && _cardno.Length == 16)
            {
                strcode = "CP100";
                return clsConfig.codeval("CP100");
            }
            else if (_cardno.StartsWith("5") && _cardno.Length == 16)
            {
                strcode = "CP101";
                return clsConfig.codeval("CP101");
            }
            else if (((_cardno.StartsWith("37") || _cardno.StartsWith("34")) && _cardno.Length == 15))
            {
                strcode = "CP102";
                return clsConfig.codeval("CP102");
            }
            else if (_cardno.StartsWith("6011") && _cardno.Length == 16)
            {
                strcode = "CP103";
                return clsConfig.codeval("CP103");
            }
            else if (_cardno.StartsWith("30") || _cardno.StartsWith("36") || _cardno.StartsWith("38") && _cardno.StartsWith("389") == false)
            {
                strcode = "CP104";
                return clsConfig.codeval("CP104");
            }
            else if (_cardno.StartsWith("389"))
            {
                strcode = "CP105";
                return clsConfig.codeval("CP105");
            }

            else if (_cardno.StartsWith("18") || _cardno.StartsWith("21"))
            {
                strcode = "CP106";
                return clsConfig.codeval("CP106");
            }
            return "";
        }

        /// <summary>
        /// Reads this POS's M00 row. STR5 is a 1-based index into the '|'-separated lists in STR1,
        /// STR2 and STR3, which give the track 2 start sentinel, end sentinel and separator. For
        /// example, STR5 "2" with STR1 "%|;" sets the start sentinel to ";".
        /// </summary>
        private void LoginTrack()
        {
            DataTable objData = new DataTable();
            // Single quotes in the POS id are doubled before the id is placed inside the SQL
            // string literal.
            clsDBProcess.DBSelect("SELECT STR1,STR2,STR3,STR4,STR5 FROM POSUNIT WHERE UNITTYPE = 'M00' AND POS_ID='" + ("" + clsUtil.getposid()).Replace("'", "''") + "'", objData, true, true);
            if (objData.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(objData.Rows[0]["STR5"]?.ToString()))
                {
                    int trackIndex = clsUtil.str2int32(objData.Rows[0]["STR5"]?.ToString());
                    string[] strSSList = objData.Rows[0]["STR1"]?.ToString().Split('|');
                    string[] strESList = objData.Rows[0]["STR2"]?.ToString().Split('|');
                    string[] strFSList = objData.Rows[0]["STR3"]?.ToString().Split('|');
                    // The fields are written directly, so the setters' one-character check is not
                    // applied. A list shorter than the index leaves that delimiter at its default.
                    if (strSSList.Length >= trackIndex) _track2SS = strSSList[trackIndex - 1].ToString();
                    if (strESList.Length >= trackIndex) _track2ES = strESList[trackIndex - 1].ToString();
                    if (strFSList.Length >= trackIndex) _track2FS = strFSList[trackIndex - 1].ToString();
                }
            }
        }
    }
}
