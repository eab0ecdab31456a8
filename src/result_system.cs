/// <summary>
/// Play counts and total right answers of each stage, read from the save by Load_data.
/// </summary>
public class result_system
{
	public static int Stage1_play;
	public static int Stage1_score;
	public static int Stage2_play;
	public static int Stage2_score;
	public static int Stage3_play;
	public static int Stage3_score;
	public static int Stage4_play;
	public static int Stage4_score;
	public static int Stage5_play;
	public static int Stage5_score;
}
