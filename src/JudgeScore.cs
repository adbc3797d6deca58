/*
 * Keeps one judge's integer marks as fifteen fields and offers sums and text renderings of them.
 * GetCA and GetCP add into GetCT, and GetFA and GetFP add into GetFT. The formatters each print a
 * different subset of fields.
 */
namespace TKD_OP
{
    public class JudgeScore
    {
        /// <summary>
        /// Not read by any method of this class.
        /// </summary>
        public int JudgeNumber;
        public int CA1_R1 = 0;
        public int CP1_R1 = 0;
        public int CP2_R1 = 0;
        public int CP3_R1 = 0;
        public int FA1_R1 = 0;
        public int FA2_R1 = 0;
        public int FA3_R1 = 0;
        public int FA4_R1 = 0;
        public int FA5_R1 = 0;
        public int FA6_R1 = 0;
        public int FP1_R1 = 0;
        public int FP2_R1 = 0;
        public int FP3_R1 = 0;
        public int FP4_R1 = 0;
        /// <summary>
        /// Counted by GetCA and shown by ScoreStringP, but left out of ScoreString and
        /// ScoreStringC.
        /// </summary>
        public int CA2_R1 = 0;//품새용 점수

        public string Log = "";

        //정확성 계산 mapper
        public int GetCA()
        {
            return CA1_R1 + CA2_R1;
        }

        //표현력 계산 mapper
        public int GetCP()
        {
            return CP1_R1 + CP2_R1 + CP3_R1;
        }

        //총합 계산 mapper
        public int GetCT()
        {
            // With CA1_R1=8, CA2_R1=0 and CP1..CP3 = 3, 2, 1, this gives 8 + 6 = 14.
            return GetCA() + GetCP();
        }

        //F감점 계산 mapper
        public int GetFA()
        {
            return FA1_R1 + FA2_R1 + FA3_R1 + FA4_R1 + FA5_R1 + FA6_R1;
        }

        //F수행감점 계산 mapper
        public int GetFP()
        {
            return FP1_R1 + FP2_R1 + FP3_R1 + FP4_R1;
        }

        //F총합 계산 mapper
        public int GetFT()
        {
            // With FA1_R1=1, all other FA fields 0, and FP2_R1=2, this gives 1 + 2 = 3.
            return GetFA() + GetFP();
        }

        //성적 전체 string값
        public string ScoreString()
        {
            // Joins fourteen values in a fixed order with thirteen commas. A fresh object yields
            // fourteen zeros.
            return CA1_R1 + "," +
                CP1_R1 + "," +
                CP2_R1 + "," +
                CP3_R1 + "," +
                FA1_R1 + "," +
                FA2_R1 + "," +
                FA3_R1 + "," +
                FA4_R1 + "," +
                FA5_R1 + "," +
                FA6_R1 + "," +
                FP1_R1 + "," +
                FP2_R1 + "," +
                FP3_R1 + "," +
                FP4_R1;
        }

        //품새 성적 string 값(표시용)
        public string ScoreStringC()
        {
            // Uses " / " separators and only the CA1 and CP fields.
            return CA1_R1 + " / " + CP1_R1 + " / " + CP2_R1 + " / " + CP3_R1;
        }

        //품새 시범,창파워 경기(표시용)
        public string ScoreStringP()
        {
            return CA1_R1 + " / " + CA2_R1 + " / " + CP1_R1 + " / " + CP2_R1 + " / " + CP3_R1;
        }

        //겨루기,발차기,손품새 성적(표시용)
        public string ScoreStringF()
        {
            // Covers the six FA and four FP fields, ten values in all.
            return FA1_R1 + " / " + FA2_R1 + " / " + FA3_R1 + " / " + FA4_R1 + " / " + FA5_R1 + " / " + FA6_R1 + " / " + FP1_R1 + " / " + FP2_R1 + " / " + FP3_R1 + " / " + FP4_R1;
        }
    }
}
