/// <summary>
/// The quiz categories, in the order of Quiz_system's m_worldNumber; both kids values share the
/// kids star.
/// </summary>
public enum SelectCategory
{
	Kids_Sports_Entertainment = 0,
	Kids_Book_Knowlege,
	Daily_Supermarket,		//クーポン
	Daily_Home_Cooking,		//レシピ
	Daily_EatingOut,		//外食
	Daily_Information		//情報
}
