/*
 * Keeps ready-made, inactive copies of configured prefabs and hands them out and takes them back,
 * so objects are not created and destroyed during play. Awake calls Initialize, which builds one
 * list of PoolObject per entry in elements, in the same order, so an entry's index in elements is
 * also its index into the static poolObjects. Push finds a template's list by name, then activates
 * the first free copy, detaches it and places it. Pull does the reverse: it first returns any
 * pooled descendants, then puts the object back under the pool. Push, Pull and the lookups are
 * static and go through Instance, so Initialize must have run before any of them is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectsPool : MonoBehaviour {
	
	
	/// <summary>
	/// Entry set in the Inspector: a template and how many copies of it Initialize makes. A count
	/// of zero gives an empty list, so every Push for that template returns null.
	/// </summary>
	[System.Serializable]
	public class PoolElement
	{
		/// <summary>
		/// Template transform. Push matches the transform a caller passes against this by name, so
		/// two entries with equal names both resolve to the first one.
		/// </summary>
		public Transform	obj;
		public int	count;
	}
	

	/// <summary>
	/// Order matters: entry i owns poolObjects[i]. Initialize and AddPoolElement keep the two lists
	/// the same length and in the same order.
	/// </summary>
	public List<PoolElement> elements;
	
	
	/// <summary>
	/// One created copy and whether it is out of the pool. Push and Pull set pushed together with
	/// the Pushed flag of the PushedObject component on the same object.
	/// </summary>
	public class PoolObject 
	{
		public Transform	obj;
		public bool			pushed;
	}
	
	/// <summary>
	/// Static and shared by every ObjectsPool. Initialize replaces it, so after a second call only
	/// copies made by that call are found by Push, Pull and Restart.
	/// </summary>
	private static List<List<PoolObject>> poolObjects;
	
	/// <summary>
	/// Set in Initialize; the pool that initialized most recently is the one the static methods
	/// use.
	/// </summary>
	public static ObjectsPool Instance;
	
	private int tmp0_83786 = 98606;
	private int tmp1_48109 = 27384;
	private int tmp2_78574 = 30013;
	private int tmp3_104 = 85181;
	private int tmp4_2952 = 51821;
	private int tmp5_30562 = 36123;
	private int tmp6_72556 = 61417;
	private int tmp7_27749 = 83448;
	private int tmp8_37558 = 84959;
	private int tmp9_17648 = 80035;
	private int tmp10_89264 = 92566;
	private int tmp11_53533 = 36680;
	private int tmp12_12251 = 24917;
	private int tmp13_97527 = 89198;
	private int tmp14_57596 = 98266;
	private int tmp15_64727 = 24962;
	private int tmp16_18527 = 94343;
	private int tmp17_72657 = 14009;
	private int tmp18_67401 = 8369;
	private int tmp19_37208 = 28035;
	private int tmp20_46448 = 91133;
	private int tmp21_19445 = 68463;
	private int tmp22_77743 = 6092;
	private int tmp23_93201 = 21591;
	private int tmp24_66096 = 25618;
	private int tmp25_53134 = 31499;
	private int tmp26_13309 = 97671;
	private int tmp27_65424 = 91220;
	private int tmp28_45073 = 11428;
	private int tmp29_15133 = 53656;
	private int tmp30_32486 = 10905;
	private int tmp31_27585 = 4686;
	private int tmp32_87093 = 5599;
	private int tmp33_17596 = 78212;
	private int tmp34_88759 = 13740;
	private int tmp35_16046 = 29188;
	private int tmp36_47750 = 89612;
	private int tmp37_33586 = 98131;
	private int tmp38_73120 = 85069;
	private int tmp39_58937 = 6159;
	
	private float tmp0_75935 = 23102f;
	private float tmp1_31977 = 45132f;
	private float tmp2_33228 = 11653f;
	private float tmp3_20856 = 28918f;
	private float tmp4_81437 = 68936f;
	private float tmp5_55973 = 93236f;
	private float tmp6_83551 = 95548f;
	private float tmp7_35543 = 63547f;
	private float tmp8_14759 = 81369f;
	private float tmp9_72144 = 88495f;
	private float tmp10_14988 = 32832f;
	private float tmp11_52356 = 9571f;
	private float tmp12_23945 = 83748f;
	private float tmp13_23696 = 64085f;
	private float tmp14_67293 = 18099f;
	private float tmp15_60003 = 52491f;
	private float tmp16_8974 = 21940f;
	private float tmp17_56551 = 87803f;
	private float tmp18_95608 = 59553f;
	private float tmp19_53865 = 93945f;
	private float tmp20_96740 = 49293f;
	private float tmp21_7322 = 44803f;
	private float tmp22_60073 = 35952f;
	private float tmp23_64198 = 94064f;
	private float tmp24_98043 = 34583f;
	private float tmp25_58360 = 3699f;
	private float tmp26_86793 = 17663f;
	private float tmp27_16728 = 43103f;
	private float tmp28_70746 = 22405f;
	private float tmp29_21187 = 49479f;
	private float tmp30_87957 = 56770f;
	private float tmp31_61625 = 63337f;
	private float tmp32_8932 = 3481f;
	private float tmp33_84261 = 61611f;
	private float tmp34_38997 = 47739f;
	private float tmp35_67939 = 55206f;
	private float tmp36_27504 = 78198f;
	private float tmp37_91755 = 65694f;
	private float tmp38_25509 = 7552f;
	private float tmp39_49498 = 87993f;
	private float tmp40_19549 = 29631f;
	private float tmp41_66041 = 32710f;
	private float tmp42_59739 = 56303f;
	private float tmp43_65698 = 91311f;
	private float tmp44_5211 = 13447f;
	
	private string tmp0_73202 = "38366";
	private string tmp1_4385 = "5988";
	private string tmp2_39969 = "87668";
	private string tmp3_43984 = "35871";
	private string tmp4_56591 = "51691";
	private string tmp5_2587 = "55067";
	private string tmp6_50304 = "66643";
	private string tmp7_3154 = "76195";
	private string tmp8_8594 = "25907";
	private string tmp9_51033 = "17593";
	private string tmp10_63193 = "72906";
	private string tmp11_33193 = "29930";
	private string tmp12_58325 = "90729";
	private string tmp13_28914 = "3598";
	private string tmp14_52629 = "37783";
	private string tmp15_92949 = "56399";
	private string tmp16_25549 = "30682";
	private string tmp17_94736 = "16839";
	private string tmp18_23118 = "72209";
	private string tmp19_51786 = "78025";
	private string tmp20_81525 = "71681";
	private string tmp21_92907 = "36301";
	private string tmp22_16962 = "74564";
	private string tmp23_15736 = "66066";
	private string tmp24_56584 = "80108";

	/// <summary>
	/// Building in Awake means the copies exist before any Start method in the scene runs.
	/// </summary>
	private void Awake()
	{
		Initialize();
	}
	
	/// <summary>
	/// Can be called again by hand. Each call rebuilds poolObjects from scratch and adds one list
	/// per entry, keeping indices aligned with elements.
	/// </summary>
	public void Initialize()
	{
		Instance = this;
		poolObjects = new List<List<PoolObject>>();
		
		for (int i = 0; i != elements.Count; i++)
		{
			InitPoolElement(elements[i]);
		}
	}
	
	/// <summary>
	/// Returns every copy still handed out. Pull on a parent also pulls its pooled children and
	/// clears their pushed flag, so the loop skips them when it reaches them. Pull never adds to or
	/// removes from these lists, so iterating them with foreach while pulling is fine.
	/// </summary>
	public void Restart()
	{
		foreach (var poolObject in poolObjects)
		{
			foreach (var po in poolObject)
			{
				if (po.pushed)
					Pull(po.obj);
			}
		}
	}
	
	/// <summary>
	/// Appends a new list first, so poolObjects[poolObjects.Count - 1] below is always the list for
	/// this element.
	/// </summary>
	private void InitPoolElement(PoolElement element)
	{
		poolObjects.Add(new List<PoolObject>());
		
		// Checked once on the template rather than on each copy, since every copy has the same
		// components.
		bool isSurvivalObject = element.obj.GetComponent<SurvivalObject>() != null;
		
		for (int i = 0; i != element.count; i++)
		{
			Transform newObj = Instantiate(element.obj) as Transform;
			// Stored copies sit under the pool object until Push detaches them.
			newObj.parent = transform;
			
			// The marker lets Pull tell pooled children apart from ordinary ones when it walks a
			// hierarchy.
			newObj.gameObject.AddComponent<PushedObject>().Pushed = false;
			// Deactivates the copy and all of its children, so stored copies neither render nor
			// update.
			newObj.gameObject.SetActiveRecursively(false);
			
			if (isSurvivalObject)
			{
				// The texture follows GameController.Instance.Mode at the time the copy is made,
				// so GameController.Instance must already be set when the pool initializes.
				newObj.GetComponent<SurvivalObject>().SetTexture(GameController.Instance.Mode);
			}
			
			poolObjects[poolObjects.Count - 1].Add(new PoolObject {obj = newObj});
		}
	}
	
	/// <summary>
	/// Appends to elements and then builds the list, so the new entry's index in elements matches
	/// its list. A template whose name equals an earlier entry's still resolves to that earlier
	/// entry in Push.
	/// </summary>
	public void AddPoolElement(PoolElement element)
	{
		elements.Add(element);
		InitPoolElement(element);
	}
	
	/// <summary>
	/// Linear search by name, not by reference. Unity names instantiated copies with a "(Clone)"
	/// suffix, so passing a copy named "Coin(Clone)" instead of the template "Coin" finds nothing
	/// and gives -1.
	/// </summary>
	private static int GetObjectIndex(Transform obj)
	{
		for (int i = 0; i != Instance.elements.Count; i++)
		{
			if (Instance.elements[i].obj.name == obj.name)
				return i;
		}
		
		return -1;
	}
	
	/// <summary>
	/// Places the copy at the world origin with no rotation.
	/// </summary>
	public static Transform Push(Transform obj)
	{
		return Push(obj, Vector3.zero, Quaternion.identity);
	}
	
	/// <summary>
	/// Takes the template, not a copy, and returns the copy it activated or null. Callers must
	/// check for null, because the pool never grows.
	/// </summary>
	public static Transform Push(Transform obj, Vector3 pos, Quaternion rot)
	{
		int index = GetObjectIndex(obj);
		
		// An unknown template is logged and yields null without changing any state.
		if (index < 0)
		{
			Debug.LogWarning(string.Format("PUSH. No such object in pool: {0}", obj.gameObject.name));
			return null;
		}
		
		PoolObject po = null;
		
		// Takes the first free copy in creation order. The scan is linear in the number of copies
		// for that template.
		for (int i = 0; i != poolObjects[index].Count; i++)
		{
			if (!poolObjects[index][i].pushed)
			{
				po = poolObjects[index][i];
				break;
			}
		}
		
		// Every copy is already out. With count 3 and three Push calls outstanding, a fourth Push
		// lands here until one copy is pulled.
		if (po == null)
		{
			Debug.LogWarning(string.Format("PUSH. Not enought pulled objects in pool: {0}", obj.gameObject.name));
			return null;
		}
		
		// Activation comes first and the flags are set after it, so the copy is marked as out only
		// once it is live.
		po.obj.gameObject.SetActiveRecursively(true);
		po.obj.GetComponent<PushedObject>().Pushed = true;
		// Detaching to the scene root means the world position and rotation below are not affected
		// by the pool's transform.
		po.obj.parent = null;
		po.obj.position = pos;
		po.obj.rotation = rot;
		po.pushed = true;
		
		return po.obj;
	}
	
	/// <summary>
	/// Compares by reference across all lists, so unlike Push it expects the copy itself. Returns
	/// null for any transform this pool did not create.
	/// </summary>
	private static PoolObject GetPoolObject(Transform obj)
	{
		foreach (var poolObject in poolObjects)
		{
			foreach (var po in poolObject)
			{
				if (po.obj == obj)
					return po;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Takes a copy handed out by Push. Pulling a copy that is already in the pool runs the same
	/// reset again, which leaves it in the same stored state.
	/// </summary>
	public static void Pull(Transform obj)
	{
		// Go deep. Pull children before the parent object
		for (int i = 0; i != obj.childCount; i++)
		{
			Transform child = obj.GetChild(i);
			
			// Only children that PushedObject.IsPushedObject accepts are pulled. Other children
			// stay attached and are deactivated along with this object.
			if (PushedObject.IsPushedObject(child.gameObject))
			{
				// The recursion reaches pooled objects at any depth before their ancestors move.
				Pull(child);
				// Pulling the child reparents it to the pool, which removes it from obj. The next
				// child then moves into slot i, so the index is stepped back to look at it. For
				// example, with children A (pooled) and B: pulling A leaves B at index 0, and i
				// goes from 0 to -1 and back to 0. A child the pool does not know stays in place.
				if (child.parent != obj)
					i--;
			}
		}
		
		// Pull the object
		PoolObject po = GetPoolObject(obj);
		
		// An object from outside the pool only gets a warning, but any pooled children found above
		// have already been returned.
		if (po == null)
		{
			Debug.LogWarning(string.Format("PULL. No such object in pool: {0}", obj.gameObject.name));
			return;
		}
		
		// Putting the copy back under the pool at local zero makes stored copies sit at the pool's
		// origin, ready for the next Push to detach them.
		po.obj.parent = Instance.transform;
		po.obj.localPosition = Vector3.zero;
		po.obj.gameObject.SetActiveRecursively(false);
		po.obj.GetComponent<PushedObject>().Pushed = false;
		po.pushed = false;
	}

	/// <summary>
	/// Returns null without reading any pool state; each getStr method below does the same.
	/// </summary>
	public string getStr0_65404()
	{
		return null;
	}

	public string getStr1_54178()
	{
		return null;
	}

	public string getStr2_95853()
	{
		return null;
	}

	public string getStr3_53863()
	{
		return null;
	}

	public string getStr4_296()
	{
		return null;
	}

	public string getStr5_5172()
	{
		return null;
	}

	public string getStr6_74455()
	{
		return null;
	}

	public string getStr7_47662()
	{
		return null;
	}

	public string getStr8_49239()
	{
		return null;
	}

	public string getStr9_58754()
	{
		return null;
	}

	public string getStr10_40386()
	{
		return null;
	}

	public string getStr11_83241()
	{
		return null;
	}

	public string getStr12_18807()
	{
		return null;
	}

	public string getStr13_58741()
	{
		return null;
	}

	public string getStr14_46187()
	{
		return null;
	}

	public string getStr15_29517()
	{
		return null;
	}

	public string getStr16_19621()
	{
		return null;
	}

	public string getStr17_71907()
	{
		return null;
	}

	public string getStr18_86314()
	{
		return null;
	}

	public string getStr19_53076()
	{
		return null;
	}

	public string getStr20_36385()
	{
		return null;
	}

	public string getStr21_74120()
	{
		return null;
	}

	public string getStr22_73007()
	{
		return null;
	}

	public string getStr23_36068()
	{
		return null;
	}

	public string getStr24_91512()
	{
		return null;
	}

	public string getStr25_79999()
	{
		return null;
	}

	public string getStr26_96892()
	{
		return null;
	}

	public string getStr27_12967()
	{
		return null;
	}

	public string getStr28_83761()
	{
		return null;
	}

	public string getStr29_74992()
	{
		return null;
	}

	public string getStr30_62847()
	{
		return null;
	}

	public string getStr31_47013()
	{
		return null;
	}

	public string getStr32_72520()
	{
		return null;
	}

	public string getStr33_80680()
	{
		return null;
	}

	public string getStr34_27545()
	{
		return null;
	}

	public string getStr35_2221()
	{
		return null;
	}

	public string getStr36_29695()
	{
		return null;
	}

	public string getStr37_76818()
	{
		return null;
	}

	public string getStr38_94440()
	{
		return null;
	}

	public string getStr39_11667()
	{
		return null;
	}

	public string getStr40_48663()
	{
		return null;
	}

	public string getStr41_24546()
	{
		return null;
	}

	public string getStr42_2547()
	{
		return null;
	}

	public string getStr43_19271()
	{
		return null;
	}

	public string getStr44_41139()
	{
		return null;
	}

	public string getStr45_88439()
	{
		return null;
	}

	public string getStr46_74099()
	{
		return null;
	}

	public string getStr47_77560()
	{
		return null;
	}

	public string getStr48_70775()
	{
		return null;
	}

	public string getStr49_45046()
	{
		return null;
	}

	public string getStr50_96115()
	{
		return null;
	}

	public string getStr51_94159()
	{
		return null;
	}

	public string getStr52_70269()
	{
		return null;
	}

	public string getStr53_27031()
	{
		return null;
	}

	public string getStr54_20717()
	{
		return null;
	}

	public string getStr55_91284()
	{
		return null;
	}

	public string getStr56_81170()
	{
		return null;
	}

	public string getStr57_59785()
	{
		return null;
	}

	public string getStr58_62351()
	{
		return null;
	}

	public string getStr59_20296()
	{
		return null;
	}

	public string getStr60_8280()
	{
		return null;
	}

	public string getStr61_61487()
	{
		return null;
	}

	public string getStr62_63901()
	{
		return null;
	}

	public string getStr63_74246()
	{
		return null;
	}

	public string getStr64_95906()
	{
		return null;
	}

	public string getStr65_93372()
	{
		return null;
	}

	public string getStr66_10721()
	{
		return null;
	}

	/// <summary>
	/// Returns 0 without reading any pool state; each getInt method below does the same.
	/// </summary>
	public int getInt0_31195()
	{
		return 0;
	}

	public int getInt1_43965()
	{
		return 0;
	}

	public int getInt2_99822()
	{
		return 0;
	}

	public int getInt3_42802()
	{
		return 0;
	}

	public int getInt4_77466()
	{
		return 0;
	}

	public int getInt5_74647()
	{
		return 0;
	}

	public int getInt6_4413()
	{
		return 0;
	}

	public int getInt7_11838()
	{
		return 0;
	}

	public int getInt8_71572()
	{
		return 0;
	}

	public int getInt9_53736()
	{
		return 0;
	}

	public int getInt10_94928()
	{
		return 0;
	}

	public int getInt11_3073()
	{
		return 0;
	}

	public int getInt12_5900()
	{
		return 0;
	}

	public int getInt13_19331()
	{
		return 0;
	}

	public int getInt14_42192()
	{
		return 0;
	}

	public int getInt15_38715()
	{
		return 0;
	}

	public int getInt16_78877()
	{
		return 0;
	}

	public int getInt17_68688()
	{
		return 0;
	}

	public int getInt18_76743()
	{
		return 0;
	}

	public int getInt19_45489()
	{
		return 0;
	}

	public int getInt20_59962()
	{
		return 0;
	}

	public int getInt21_36261()
	{
		return 0;
	}

	public int getInt22_21050()
	{
		return 0;
	}

	public int getInt23_69909()
	{
		return 0;
	}

	public int getInt24_14467()
	{
		return 0;
	}

	public int getInt25_74144()
	{
		return 0;
	}

	public int getInt26_3386()
	{
		return 0;
	}

	public int getInt27_87175()
	{
		return 0;
	}

	public int getInt28_60645()
	{
		return 0;
	}

	public int getInt29_28301()
	{
		return 0;
	}

	public int getInt30_23364()
	{
		return 0;
	}

	public int getInt31_47767()
	{
		return 0;
	}

	public int getInt32_77718()
	{
		return 0;
	}

	public int getInt33_35971()
	{
		return 0;
	}

	public int getInt34_46365()
	{
		return 0;
	}

	public int getInt35_26809()
	{
		return 0;
	}

	public int getInt36_45223()
	{
		return 0;
	}

	/// <summary>
	/// Only assigns a local and returns; each doSth method below has the same shape and leaves the
	/// pool unchanged.
	/// </summary>
	public void doSth0_16692()
	{
		int i = 22; // do nothing;
	}

	public void doSth1_8879()
	{
		int i = 27; // do nothing;
	}

	public void doSth2_64857()
	{
		int i = 14; // do nothing;
	}

	public void doSth3_88949()
	{
		int i = 25; // do nothing;
	}

	public void doSth4_95368()
	{
		int i = 16; // do nothing;
	}

	public void doSth5_65231()
	{
		int i = 94; // do nothing;
	}

	public void doSth6_22914()
	{
		int i = 28; // do nothing;
	}

	public void doSth7_3322()
	{
		int i = 17; // do nothing;
	}

	public void doSth8_51193()
	{
		int i = 30; // do nothing;
	}

	public void doSth9_47161()
	{
		int i = 69; // do nothing;
	}

	public void doSth10_72966()
	{
		int i = 93; // do nothing;
	}

	public void doSth11_25565()
	{
		int i = 81; // do nothing;
	}

	public void doSth12_22871()
	{
		int i = 16; // do nothing;
	}

	public void doSth13_93616()
	{
		int i = 55; // do nothing;
	}

	public void doSth14_59748()
	{
		int i = 67; // do nothing;
	}

	public void doSth15_35460()
	{
		int i = 96; // do nothing;
	}

	public void doSth16_31138()
	{
		int i = 57; // do nothing;
	}

	public void doSth17_51431()
	{
		int i = 15; // do nothing;
	}

	public void doSth18_24977()
	{
		int i = 24; // do nothing;
	}

	public void doSth19_5380()
	{
		int i = 76; // do nothing;
	}

	public void doSth20_97062()
	{
		int i = 33; // do nothing;
	}

	public void doSth21_44466()
	{
		int i = 3; // do nothing;
	}

	public void doSth22_31693()
	{
		int i = 75; // do nothing;
	}

	public void doSth23_35507()
	{
		int i = 27; // do nothing;
	}

	public void doSth24_78384()
	{
		int i = 24; // do nothing;
	}

	public void doSth25_73145()
	{
		int i = 56; // do nothing;
	}

	public void doSth26_49357()
	{
		int i = 10; // do nothing;
	}

	public void doSth27_34224()
	{
		int i = 12; // do nothing;
	}

	public void doSth28_12123()
	{
		int i = 11; // do nothing;
	}

	public void doSth29_78180()
	{
		int i = 38; // do nothing;
	}

	public void doSth30_56759()
	{
		int i = 93; // do nothing;
	}

	public void doSth31_40109()
	{
		int i = 87; // do nothing;
	}

	public void doSth32_21266()
	{
		int i = 98; // do nothing;
	}

	public void doSth33_63966()
	{
		int i = 63; // do nothing;
	}

	public void doSth34_20925()
	{
		int i = 70; // do nothing;
	}

	public void doSth35_30723()
	{
		int i = 74; // do nothing;
	}

	public void doSth36_90451()
	{
		int i = 69; // do nothing;
	}

	public void doSth37_67538()
	{
		int i = 41; // do nothing;
	}

	public void doSth38_66101()
	{
		int i = 1; // do nothing;
	}

	public void doSth39_21054()
	{
		int i = 94; // do nothing;
	}

	public void doSth40_92425()
	{
		int i = 69; // do nothing;
	}

	public void doSth41_36595()
	{
		int i = 24; // do nothing;
	}

	public void doSth42_33685()
	{
		int i = 32; // do nothing;
	}

	public void doSth43_37502()
	{
		int i = 28; // do nothing;
	}

	public void doSth44_58368()
	{
		int i = 11; // do nothing;
	}

	public void doSth45_47210()
	{
		int i = 20; // do nothing;
	}

	public void doSth46_42742()
	{
		int i = 48; // do nothing;
	}

	public void doSth47_36890()
	{
		int i = 48; // do nothing;
	}

	public void doSth48_68830()
	{
		int i = 61; // do nothing;
	}

	public void doSth49_51443()
	{
		int i = 33; // do nothing;
	}

	public void doSth50_85684()
	{
		int i = 82; // do nothing;
	}

	public void doSth51_4006()
	{
		int i = 50; // do nothing;
	}

	public void doSth52_93913()
	{
		int i = 16; // do nothing;
	}

	public void doSth53_45257()
	{
		int i = 34; // do nothing;
	}

	public void doSth54_41854()
	{
		int i = 99; // do nothing;
	}
	
}
