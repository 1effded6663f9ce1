namespace iWSN_Utility
{
    /// <summary>
    /// The sensor types a configuration file refers to by index. The slave line of a
    /// configuration file gives a main type index and an extension index (255 for none) into
    /// these tables. loadConfig ties the indexes to rules, and the tables follow them:
    /// 0-1 take only extension index 1 (the ENV sensors with 0TH), 2-8 take only extension
    /// indexes 2 and up and a C/kW working mode (the 110X family with 7CT5 / 7CT5TM7), 21-31,
    /// 36-38, 40 and 41 take a two-byte meter working mode (21-24 with high byte 0, so 3P4W
    /// only), and every other index takes working mode 65535. Where the rules give a family more
    /// indexes than it has models, a model repeats with a letter suffix. The mapping tables are
    /// the identity, so Name is the same whether looked up by index or by mapping position.
    /// </summary>
    public static class SlaveConfig
    {
        public static class SlaveMainType
        {
            public static readonly byte[] ID =
            {
                141, 142,                       // 0-1
                0, 1, 2, 0, 1, 2, 0,            // 2-8
                174, 173, 100, 101, 171, 172,   // 9-14
                143, 144, 145, 146, 147,        // 15-19
                174,                            // 20
                8, 11, 12, 13,                  // 21-24
                8, 9, 11, 12, 13, 14, 15,       // 25-31
                173, 100, 101, 171,             // 32-35
                8, 9, 11,                       // 36-38
                172,                            // 39
                12, 13                          // 40-41
            };

            public static readonly string[] Name =
            {
                "IWSN-100X-ENV", "IWSN-101X-ENV",
                "IWSN-111X-LT1", "IWSN-112X-LT2", "IWSN-120X-FD1",
                "IWSN-111X-LT1-B", "IWSN-112X-LT2-B", "IWSN-120X-FD1-B", "IWSN-111X-LT1-C",
                "IWSN-3020-TCF", "IWSN-3020-TC-V30", "IWSN-1310-AC", "IWSN-121X-1CT3", "IWSN-1310-MA", "IWSN-930R-LK",
                "IWSN-143X-SOS", "IWSN-144X-SOS", "IWSN-145X-SOS", "IWSN-146X-SOS", "IWSN-147X-SOS",
                "IWSN-3020-TCF-B",
                "IWSN-9603-T-3P4W", "IWSN-11X-3P4W", "IWSN-12X-3P4W", "IWSN-13X-3P4W",
                "IWSN-9603-T", "IWSN-9601", "IWSN-11X", "IWSN-12X", "IWSN-13X", "IWSN-14X", "IWSN-15X",
                "IWSN-3020-TC-V30-B", "IWSN-1310-AC-B", "IWSN-121X-1CT3-B", "IWSN-1310-MA-B",
                "IWSN-9603-T-B", "IWSN-9601-B", "IWSN-11X-B",
                "IWSN-930R-LK-B",
                "IWSN-12X-B", "IWSN-13X-B"
            };

            public static readonly bool[] IsAvailable =
            {
                true, true,
                true, true, true, true, true, true, true,
                true, true, true, true, true, true,
                true, true, true, true, true,
                true,
                true, true, true, true,
                true, true, true, true, true, true, true,
                true, true, true, true,
                true, true, true,
                true,
                true, true
            };

            public static readonly byte[] MainMouldeIdxMappingTable =
            {
                0, 1,
                2, 3, 4, 5, 6, 7, 8,
                9, 10, 11, 12, 13, 14,
                15, 16, 17, 18, 19,
                20,
                21, 22, 23, 24,
                25, 26, 27, 28, 29, 30, 31,
                32, 33, 34, 35,
                36, 37, 38,
                39,
                40, 41
            };

            // One name per model ID; repeated models share the name of their ID.
            public static readonly string[] DBTableMainName =
            {
                "IWSN_100X_ENV", "IWSN_101X_ENV",
                "IWSN_111X_LT1", "IWSN_112X_LT2", "IWSN_120X_FD1",
                "IWSN_111X_LT1", "IWSN_112X_LT2", "IWSN_120X_FD1", "IWSN_111X_LT1",
                "IWSN_3020_TCF", "IWSN_3020_TC_V30", "IWSN_1310_AC", "IWSN_121X_1CT3", "IWSN_1310_MA", "IWSN_930R_LK",
                "IWSN_143X_SOS", "IWSN_144X_SOS", "IWSN_145X_SOS", "IWSN_146X_SOS", "IWSN_147X_SOS",
                "IWSN_3020_TCF",
                "IWSN_9603_T_SERIES_V1", "IWSN_11X", "IWSN_12X", "IWSN_13X",
                "IWSN_9603_T_SERIES_V1", "IWSN_9601", "IWSN_11X", "IWSN_12X", "IWSN_13X", "IWSN_14X", "IWSN_15X",
                "IWSN_3020_TC_V30", "IWSN_1310_AC", "IWSN_121X_1CT3", "IWSN_1310_MA",
                "IWSN_9603_T_SERIES_V1", "IWSN_9601", "IWSN_11X",
                "IWSN_930R_LK",
                "IWSN_12X", "IWSN_13X"
            };

            public static readonly int[] IconImgList =
            {
                Main.IconList.Img100X, Main.IconList.Img100X,
                Main.IconList.Img121A, Main.IconList.Img121A, Main.IconList.Img121A, Main.IconList.Img121A,
                Main.IconList.Img121A, Main.IconList.Img121A, Main.IconList.Img121A,
                Main.IconList.Img3020, Main.IconList.Img3020, Main.IconList.Img121A, Main.IconList.Img121A,
                Main.IconList.Img100X, Main.IconList.Img100X,
                Main.IconList.ImgSOS300, Main.IconList.ImgSOS100, Main.IconList.ImgSOS109S2,
                Main.IconList.ImgSOS800PT, Main.IconList.ImgSOS309S2,
                Main.IconList.Img3020,
                Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601,
                Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601,
                Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601,
                Main.IconList.Img3020, Main.IconList.Img121A, Main.IconList.Img121A, Main.IconList.Img100X,
                Main.IconList.Img9601, Main.IconList.Img9601, Main.IconList.Img9601,
                Main.IconList.Img100X,
                Main.IconList.Img9601, Main.IconList.Img9601
            };
        }

        /// <summary>
        /// Extensions. loadConfig never admits index 0 and admits index 1 only for main types
        /// 0-1, so from a file the ENV sensors can take only 0TH; 0VC, 1CX and 2VB3 are listed
        /// because the decoders and the status lookup compare their IDs.
        /// </summary>
        public static class SlaveExtType
        {
            public static readonly byte[] ID =
            {
                34, 33, 0, 32, 35, 39
            };

            public static readonly string[] Name =
            {
                "0VC", "0TH", "7CT5", "7CT5TM7", "1CX", "2VB3"
            };

            public static readonly bool[] IsAvailable =
            {
                true, true, true, true, true, true
            };

            public static readonly byte[] ExtMouldeIdxMappingTable =
            {
                0, 1, 2, 3, 4, 5
            };

            public static readonly string[] DBTableExtName =
            {
                "EXT_0VC", "EXT_0TH", "EXT_7CT5", "EXT_7CT5TM7", "EXT_1CX", "EXT_2VB3"
            };
        }
    }
}
