/*
 * Shows and hides the GameObject this component sits on, and keeps no fields or state of its own.
 * contrl_show_on_enter turns on the object and all of its children, while hide_loading turns off
 * only the object itself, so the two calls are not exact mirrors. Every numbered getter returns a
 * constant (null for the string ones, zero for the int ones), and every numbered void method has
 * an empty body, so none of them reads or changes anything.
 */
using UnityEngine;

/// <summary>
/// Both show and hide act on gameObject, the object this component is attached to, so the component
/// belongs on the root of whatever should appear and disappear together.
/// </summary>
public class Panel_loading : MonoBehaviour
{
	/// <summary>
	/// Left empty, so nothing is set up when the object first becomes active; the panel's
	/// visibility comes only from the show and hide calls.
	/// </summary>
	void Start()
	{	
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	/// <summary>
	/// SetActiveRecursively sets every child's own active flag to true as well as the object's, so
	/// children that were switched off individually come back on. The main screen's start button
	/// calls this right after hiding its own panel, so this panel takes the place of the one that
	/// was showing.
	/// </summary>
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActiveRecursively(true);
		
	}
	
	
	/// <summary>
	/// Clears only this object's own active flag. The children keep their flags but stop being
	/// active in the hierarchy because their parent is off, and a later contrl_show_on_enter turns
	/// them all back on, including any that had been switched off on purpose.
	/// </summary>
	public void hide_loading()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Returns null on every call, so a caller must check for null before using the result as text,
	/// for example before reading its Length.
	/// </summary>
	public string getStr0_90558()
	{
		return null;
	}
	
	public string getStr1_76364()
	{
		return null;
	}
	
	public string getStr2_81368()
	{
		return null;
	}
	
	public string getStr3_40912()
	{
		return null;
	}
	
	public string getStr4_71942()
	{
		return null;
	}
	
	public string getStr5_30713()
	{
		return null;
	}
	
	public string getStr6_69842()
	{
		return null;
	}
	
	public string getStr7_68640()
	{
		return null;
	}
	
	public string getStr8_92664()
	{
		return null;
	}
	
	public string getStr9_14302()
	{
		return null;
	}
	
	public string getStr10_87107()
	{
		return null;
	}
	
	public string getStr11_98692()
	{
		return null;
	}
	
	public string getStr12_47109()
	{
		return null;
	}
	
	public string getStr13_35011()
	{
		return null;
	}
	
	public string getStr14_47052()
	{
		return null;
	}
	
	public string getStr15_14109()
	{
		return null;
	}
	
	public string getStr16_9305()
	{
		return null;
	}
	
	public string getStr17_67447()
	{
		return null;
	}
	
	public string getStr18_54896()
	{
		return null;
	}
	
	public string getStr19_15053()
	{
		return null;
	}
	
	public string getStr20_20911()
	{
		return null;
	}
	
	public string getStr21_30914()
	{
		return null;
	}
	
	public string getStr22_92863()
	{
		return null;
	}
	
	public string getStr23_78788()
	{
		return null;
	}
	
	public string getStr24_62757()
	{
		return null;
	}
	
	public string getStr25_75459()
	{
		return null;
	}
	
	public string getStr26_8878()
	{
		return null;
	}
	
	public string getStr27_3816()
	{
		return null;
	}
	
	public string getStr28_7071()
	{
		return null;
	}
	
	public string getStr29_25401()
	{
		return null;
	}
	
	public string getStr30_48798()
	{
		return null;
	}
	
	public string getStr31_71662()
	{
		return null;
	}
	
	public string getStr32_92906()
	{
		return null;
	}
	
	public string getStr33_54626()
	{
		return null;
	}
	
	public string getStr34_65505()
	{
		return null;
	}
	
	public string getStr35_23093()
	{
		return null;
	}
	
	public string getStr36_50388()
	{
		return null;
	}
	
	public string getStr37_34076()
	{
		return null;
	}
	
	public string getStr38_3003()
	{
		return null;
	}
	
	public string getStr39_59097()
	{
		return null;
	}
	
	public string getStr40_81376()
	{
		return null;
	}
	
	public string getStr41_22274()
	{
		return null;
	}
	
	public string getStr42_61692()
	{
		return null;
	}
	
	public string getStr43_93769()
	{
		return null;
	}
	
	public string getStr44_43194()
	{
		return null;
	}
	
	public string getStr45_58699()
	{
		return null;
	}
	
	public string getStr46_99161()
	{
		return null;
	}
	
	public string getStr47_51072()
	{
		return null;
	}
	
	public string getStr48_2082()
	{
		return null;
	}
	
	public string getStr49_20584()
	{
		return null;
	}
	
	public string getStr50_21757()
	{
		return null;
	}
	
	public string getStr51_37659()
	{
		return null;
	}
	
	public string getStr52_77603()
	{
		return null;
	}
	
	public string getStr53_57697()
	{
		return null;
	}
	
	public string getStr54_21360()
	{
		return null;
	}
	
	public string getStr55_59643()
	{
		return null;
	}
	
	public string getStr56_83500()
	{
		return null;
	}
	
	public string getStr57_2579()
	{
		return null;
	}
	
	public string getStr58_78154()
	{
		return null;
	}
	
	public string getStr59_96482()
	{
		return null;
	}
	
	public string getStr60_21834()
	{
		return null;
	}
	
	/// <summary>
	/// Like every string getter above it, this gives null whatever the panel's state, so its result
	/// never depends on whether the panel is shown.
	/// </summary>
	public string getStr61_66025()
	{
		return null;
	}
	
	/// <summary>
	/// Returns the constant 0 on every call and reads no state; code that uses it as a count or
	/// divisor gets zero.
	/// </summary>
	public int getInt0_67263()
	{
		return 0;
	}
	
	public int getInt1_65503()
	{
		return 0;
	}
	
	public int getInt2_15445()
	{
		return 0;
	}
	
	public int getInt3_5785()
	{
		return 0;
	}
	
	public int getInt4_92483()
	{
		return 0;
	}
	
	public int getInt5_69506()
	{
		return 0;
	}
	
	public int getInt6_23959()
	{
		return 0;
	}
	
	public int getInt7_63720()
	{
		return 0;
	}
	
	public int getInt8_75229()
	{
		return 0;
	}
	
	public int getInt9_64443()
	{
		return 0;
	}
	
	public int getInt10_95799()
	{
		return 0;
	}
	
	public int getInt11_33677()
	{
		return 0;
	}
	
	public int getInt12_98637()
	{
		return 0;
	}
	
	public int getInt13_69221()
	{
		return 0;
	}
	
	public int getInt14_99094()
	{
		return 0;
	}
	
	public int getInt15_35594()
	{
		return 0;
	}
	
	public int getInt16_4058()
	{
		return 0;
	}
	
	public int getInt17_76297()
	{
		return 0;
	}
	
	public int getInt18_57806()
	{
		return 0;
	}
	
	public int getInt19_1734()
	{
		return 0;
	}
	
	public int getInt20_86486()
	{
		return 0;
	}
	
	public int getInt21_3643()
	{
		return 0;
	}
	
	public int getInt22_11138()
	{
		return 0;
	}
	
	public int getInt23_94059()
	{
		return 0;
	}
	
	public int getInt24_35209()
	{
		return 0;
	}
	
	public int getInt25_33265()
	{
		return 0;
	}
	
	public int getInt26_5861()
	{
		return 0;
	}
	
	public int getInt27_39592()
	{
		return 0;
	}
	
	public int getInt28_47808()
	{
		return 0;
	}
	
	public int getInt29_55921()
	{
		return 0;
	}
	
	public int getInt30_6520()
	{
		return 0;
	}
	
	public int getInt31_37263()
	{
		return 0;
	}
	
	public int getInt32_15350()
	{
		return 0;
	}
	
	public int getInt33_60704()
	{
		return 0;
	}
	
	public int getInt34_94429()
	{
		return 0;
	}
	
	public int getInt35_28265()
	{
		return 0;
	}
	
	public int getInt36_27749()
	{
		return 0;
	}
	
	public int getInt37_52914()
	{
		return 0;
	}
	
	public int getInt38_6678()
	{
		return 0;
	}
	
	public int getInt39_81566()
	{
		return 0;
	}
	
	public int getInt40_78123()
	{
		return 0;
	}
	
	public int getInt41_56863()
	{
		return 0;
	}
	
	/// <summary>
	/// Has an empty body, so calling it neither shows nor hides the panel and changes nothing on
	/// its children.
	/// </summary>
	public void doSth0_73216()
	{
	}
	
	public void doSth1_22723()
	{
	}
	
	public void doSth2_66985()
	{
	}
	
	public void doSth3_64028()
	{
	}
	
	public void doSth4_63619()
	{
	}
	
	public void doSth5_70575()
	{
	}
	
	public void doSth6_84366()
	{
	}
	
	public void doSth7_57922()
	{
	}
	
	public void doSth8_37932()
	{
	}
	
	public void doSth9_7844()
	{
	}
	
	public void doSth10_76240()
	{
	}
	
	public void doSth11_57116()
	{
	}
	
	public void doSth12_11190()
	{
	}
	
	public void doSth13_55185()
	{
	}
	
	public void doSth14_86335()
	{
	}
	
	public void doSth15_85622()
	{
	}
	
	public void doSth16_6363()
	{
	}
	
	public void doSth17_17921()
	{
	}
	
	public void doSth18_27219()
	{
	}
	
	public void doSth19_5692()
	{
	}
	
	public void doSth20_13577()
	{
	}
	
	public void doSth21_50566()
	{
	}
	
	public void doSth22_45460()
	{
	}
	
	public void doSth23_9131()
	{
	}
	
	public void doSth24_48203()
	{
	}
	
	public void doSth25_37483()
	{
	}
	
	public void doSth26_67267()
	{
	}
	
	public void doSth27_96929()
	{
	}
	
	public void doSth28_22157()
	{
	}
	
	public void doSth29_88670()
	{
	}
	
	public void doSth30_88986()
	{
	}
	
	public void doSth31_99811()
	{
	}
	
	public void doSth32_58872()
	{
	}
	
	public void doSth33_10378()
	{
	}
	
	public void doSth34_57456()
	{
	}
	
	public void doSth35_98786()
	{
	}
	
	public void doSth36_5863()
	{
	}
	
	public void doSth37_37967()
	{
	}
	
	public void doSth38_71647()
	{
	}
	
	public void doSth39_54146()
	{
	}
	
	public void doSth40_10826()
	{
	}
	
	public void doSth41_93814()
	{
	}
	
	public void doSth42_22924()
	{
	}
	
	public void doSth43_13406()
	{
	}
	
	public void doSth44_99853()
	{
	}
	
	public void doSth45_19674()
	{
	}
	
	public void doSth46_45853()
	{
	}
	
	public void doSth47_65279()
	{
	}
	
	public void doSth48_78922()
	{
	}
	
	public void doSth49_93269()
	{
	}
	
	public void doSth50_64023()
	{
	}
	
	public void doSth51_55977()
	{
	}
	
	/// <summary>
	/// Like the other numbered void methods, this one has no effect, so the panel's visibility
	/// depends only on contrl_show_on_enter and hide_loading.
	/// </summary>
	public void doSth52_47700()
	{
	}
	

	
}
