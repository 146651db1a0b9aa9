// Stand-in for the record structures of the JV-Link SDK (JVData_Struct_C), which can't be had here.
// Each class cuts the fields that OddsComp reads out of one JV-Data record, at the format's byte
// positions in the record's Shift_JIS bytes. Bytes past the end of a shorter record read as spaces.
namespace JVData_Struct_C
{
    using System.Text;

    /// <summary>
    /// The Shift_JIS bytes of one record, without its CR LF.
    /// </summary>
    public class RecordBytes
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        private readonly byte[] bytes;

        public RecordBytes(string buff)
        {
            this.bytes = ShiftJis.GetBytes(buff.TrimEnd('\r', '\n'));
        }

        /// <summary>
        /// The field of the given length at the given 1-based byte position.
        /// </summary>
        public string Mid(int start, int length)
        {
            var field = new byte[length];
            for (var i = 0; i < length; i++)
            {
                var p = start - 1 + i;
                field[i] = p < this.bytes.Length ? this.bytes[p] : (byte)' ';
            }

            return ShiftJis.GetString(field);
        }
    }

    public class RACE_ID
    {
        public string Year;
        public string MonthDay;
        public string JyoCD;
        public string Kaiji;
        public string Nichiji;
        public string RaceNum;

        public RACE_ID(RecordBytes record)
        {
            this.Year = record.Mid(12, 4);
            this.MonthDay = record.Mid(16, 4);
            this.JyoCD = record.Mid(20, 2);
            this.Kaiji = record.Mid(22, 2);
            this.Nichiji = record.Mid(24, 2);
            this.RaceNum = record.Mid(26, 2);
        }

        /// <summary>
        /// The 16-character race key.
        /// </summary>
        public override string ToString()
        {
            return this.Year + this.MonthDay + this.JyoCD + this.Kaiji + this.Nichiji + this.RaceNum;
        }
    }

    public class RACE_INFO
    {
        public string Hondai;
        public string Fukudai;
        public string Ryakusyo6;
    }

    public class RACE_JYOKEN
    {
        public string SyubetuCD;
        public string JyuryoCD;
        public string[] JyokenCD = new string[5];
    }

    /// <summary>
    /// RA レース詳細.
    /// </summary>
    public class CJV_RA_RACE
    {
        public RACE_ID id;
        public RACE_INFO RaceInfo = new RACE_INFO();
        public string GradeCD;
        public RACE_JYOKEN JyokenInfo = new RACE_JYOKEN();
        public string Kyori;
        public string TrackCD;
        public string HassoTime;

        public CJV_RA_RACE(ref string buff)
        {
            var record = new RecordBytes(buff);
            this.id = new RACE_ID(record);
            this.RaceInfo.Hondai = record.Mid(33, 60);
            this.RaceInfo.Fukudai = record.Mid(93, 60);
            this.RaceInfo.Ryakusyo6 = record.Mid(593, 12);
            this.GradeCD = record.Mid(615, 1);
            this.JyokenInfo.SyubetuCD = record.Mid(617, 2);
            this.JyokenInfo.JyuryoCD = record.Mid(622, 1);
            for (var i = 0; i < 5; i++)
            {
                this.JyokenInfo.JyokenCD[i] = record.Mid(623 + (3 * i), 3);
            }

            this.Kyori = record.Mid(698, 4);
            this.TrackCD = record.Mid(706, 2);
            this.HassoTime = record.Mid(874, 4);
        }
    }

    /// <summary>
    /// SE 馬毎レース情報.
    /// </summary>
    public class CJV_SE_RACE_UMA
    {
        public string Wakuban;
        public string Umaban;
        public string Bamei;
        public string SexCD;
        public string Barei;
        public string Futan;
        public string KisyuRyakusyo;
        public string MinaraiCD;
        public string BaTaijyu;
        public string ZogenFugo;
        public string ZogenSa;
        public string IJyoCD;
        public string Odds;
        public string Ninki;

        public CJV_SE_RACE_UMA(ref string buff)
        {
            var record = new RecordBytes(buff);
            this.Wakuban = record.Mid(28, 1);
            this.Umaban = record.Mid(29, 2);
            this.Bamei = record.Mid(41, 36);
            this.SexCD = record.Mid(79, 1);
            this.Barei = record.Mid(83, 2);
            this.Futan = record.Mid(289, 3);
            this.KisyuRyakusyo = record.Mid(307, 8);
            this.MinaraiCD = record.Mid(323, 1);
            this.BaTaijyu = record.Mid(325, 3);
            this.ZogenFugo = record.Mid(328, 1);
            this.ZogenSa = record.Mid(329, 3);
            this.IJyoCD = record.Mid(332, 1);
            this.Odds = record.Mid(360, 4);
            this.Ninki = record.Mid(364, 2);
        }
    }

    public class BATAIJYU_INFO
    {
        public string Umaban;
        public string BaTaijyu;
        public string ZogenFugo;
        public string ZogenSa;
    }

    /// <summary>
    /// WH 馬体重.
    /// </summary>
    public class CJV_WH_BATAIJYU
    {
        public BATAIJYU_INFO[] BataijyuInfo = new BATAIJYU_INFO[18];

        public CJV_WH_BATAIJYU(ref string buff)
        {
            var record = new RecordBytes(buff);
            for (var i = 0; i < this.BataijyuInfo.Length; i++)
            {
                var p = 36 + (45 * i);
                this.BataijyuInfo[i] = new BATAIJYU_INFO
                {
                    Umaban = record.Mid(p, 2),
                    BaTaijyu = record.Mid(p + 38, 3),
                    ZogenFugo = record.Mid(p + 41, 1),
                    ZogenSa = record.Mid(p + 42, 3),
                };
            }
        }
    }

    public class ODDS_TANSYO_INFO
    {
        public string Umaban;
        public string Odds;
        public string Ninki;
    }

    /// <summary>
    /// O1 単複枠オッズ (the win odds only).
    /// </summary>
    public class CJV_O1_ODDS_TANFUKUWAKU
    {
        public string TorokuTosu;
        public ODDS_TANSYO_INFO[] OddsTansyoInfo = new ODDS_TANSYO_INFO[28];

        public CJV_O1_ODDS_TANFUKUWAKU(ref string buff)
        {
            var record = new RecordBytes(buff);
            this.TorokuTosu = record.Mid(36, 2);
            for (var i = 0; i < this.OddsTansyoInfo.Length; i++)
            {
                var p = 44 + (8 * i);
                this.OddsTansyoInfo[i] = new ODDS_TANSYO_INFO
                {
                    Umaban = record.Mid(p, 2),
                    Odds = record.Mid(p + 2, 4),
                    Ninki = record.Mid(p + 6, 2),
                };
            }
        }
    }

    /// <summary>
    /// One combination's slot of the O2, O4, O5 and O6 records.
    /// </summary>
    public class ODDS_KUMI_INFO
    {
        public string Kumi;
        public string Odds;

        /// <summary>
        /// Reads the given number of slots of the given layout.
        /// </summary>
        public static ODDS_KUMI_INFO[] ReadSlots(string buff, int count, int slotLength, int kumiLength, int oddsLength)
        {
            var record = new RecordBytes(buff);
            var slots = new ODDS_KUMI_INFO[count];
            for (var i = 0; i < count; i++)
            {
                var p = 41 + (slotLength * i);
                slots[i] = new ODDS_KUMI_INFO
                {
                    Kumi = record.Mid(p, kumiLength),
                    Odds = record.Mid(p + kumiLength, oddsLength),
                };
            }

            return slots;
        }
    }

    /// <summary>
    /// O2 馬連オッズ.
    /// </summary>
    public class CJV_O2_ODDS_UMAREN
    {
        public ODDS_KUMI_INFO[] OddsUmarenInfo;

        public CJV_O2_ODDS_UMAREN(ref string buff)
        {
            this.OddsUmarenInfo = ODDS_KUMI_INFO.ReadSlots(buff, 153, 13, 4, 6);
        }
    }

    /// <summary>
    /// O4 馬単オッズ.
    /// </summary>
    public class CJV_O4_ODDS_UMATAN
    {
        public ODDS_KUMI_INFO[] OddsUmatanInfo;

        public CJV_O4_ODDS_UMATAN(ref string buff)
        {
            this.OddsUmatanInfo = ODDS_KUMI_INFO.ReadSlots(buff, 306, 13, 4, 6);
        }
    }

    /// <summary>
    /// O5 3連複オッズ.
    /// </summary>
    public class CJV_O5_ODDS_SANREN
    {
        public ODDS_KUMI_INFO[] OddsSanrenInfo;

        public CJV_O5_ODDS_SANREN(ref string buff)
        {
            this.OddsSanrenInfo = ODDS_KUMI_INFO.ReadSlots(buff, 816, 15, 6, 6);
        }
    }

    /// <summary>
    /// O6 3連単オッズ.
    /// </summary>
    public class CJV_O6_ODDS_SANRENTAN
    {
        public ODDS_KUMI_INFO[] OddsSanrentanInfo;

        public CJV_O6_ODDS_SANRENTAN(ref string buff)
        {
            this.OddsSanrentanInfo = ODDS_KUMI_INFO.ReadSlots(buff, 4896, 17, 6, 7);
        }
    }
}
