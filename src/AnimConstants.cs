/// <summary>
/// Integer id lists grouped by rank, with a one-hand and a two-hand list for each rank from 0 to
/// 10, plus three combo lists. Each list grows by one entry per rank up to rank 4, and the combo
/// lists grow from one to three entries. The fields are public static arrays that are not readonly,
/// so an element written by one caller is seen by every other reader.
/// </summary>
public static class AnimConstants{
    public static int[] ONE_HAND_RANK_0 = new int[] { 1 };
    public static int[] TWO_HAND_RANK_0 = new int[] { 6 };    
    public static int[] ONE_HAND_RANK_1  = new int[] { 1, 2 };
    public static int[] TWO_HAND_RANK_1  = new int[] { 6, 7 };
    public static int[] ONE_HAND_RANK_2 = new int[] { 1, 2, 3 };
    public static int[] TWO_HAND_RANK_2 = new int[] { 6, 7, 8 };
    public static int[] ONE_HAND_RANK_3 = new int[] { 1, 2, 3, 4 };
    public static int[] TWO_HAND_RANK_3 = new int[] { 6, 7, 8, 9 };
    public static int[] ONE_HAND_RANK_4 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_4 = new int[] { 6, 7, 8, 9, 10 };
    /// <summary>
    /// Ranks 5 through 10 repeat the five-entry lists of rank 4, so any rank past 4 offers the same
    /// choices as rank 4.
    /// </summary>
    public static int[] ONE_HAND_RANK_5 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_5 = new int[] { 6, 7, 8, 9, 10 };
    public static int[] ONE_HAND_RANK_6 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_6 = new int[] { 6, 7, 8, 9, 10 };
    public static int[] ONE_HAND_RANK_7 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_7 = new int[] { 6, 7, 8, 9, 10 };
    public static int[] ONE_HAND_RANK_8 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_8 = new int[] { 6, 7, 8, 9, 10 };
    public static int[] ONE_HAND_RANK_9 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_9 = new int[] { 6, 7, 8, 9, 10 };
    public static int[] ONE_HAND_RANK_10 = new int[] { 1, 2, 3, 4, 5 };
    public static int[] TWO_HAND_RANK_10 = new int[] { 6, 7, 8, 9, 10 };

    public static int[] COMBO_1 = new int[] { 41 };
    public static int[] COMBO_2 = new int[] { 41, 42 };
    public static int[] COMBO_3 = new int[] { 41, 42, 43 };
    
}
