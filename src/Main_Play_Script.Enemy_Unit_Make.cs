/*
 * Spawns enemy units and visual effects from prefabs in the Resources folder, and puts each new
 * instance into the first null slot of a fixed-size array (EnemyUnit for enemies, Effect_OJ for
 * effects). Both methods follow the same sequence: find a free slot, instantiate the prefab, name
 * the clone after that slot, find the clone again with GameObject.Find to get its script
 * component, reparent it, then call that component's init method with the requested kind. Enemy
 * spawning also reads and sets BossCharMakeCheck. While that flag is set, further boss kinds are
 * refused. It also keeps EnemyUnit_MaxCount at one past the highest occupied enemy slot.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {

	/// <summary>
	/// Creates one enemy of the given Kind in the first free EnemyUnit slot. It does nothing when a
	/// boss is already active and Kind is a boss, or when every slot is taken. Kind is the numeric
	/// prefix of the prefab file and is also passed to CharInit.
	/// </summary>
	void Enemy_Unit_Make(int Kind){				// 敵生成
		bool Skip_Check = false;
		bool Boss_Check = false;
		
		// While a boss is active, a request for any kind listed in BossCharIndex is dropped before
		// a slot is searched for. Non-boss kinds pass through unaffected.
		if(BossCharMakeCheck){
			// The loop does not break at the first match. A kind listed more than once in
			// BossCharIndex only repeats the same assignments, so duplicates are harmless.
			for(int i = 0; i < BossCharIndex.Length; i++) {
				if (BossCharIndex[i] == Kind){
					Skip_Check = true;
					// A refused boss request also resets Enemy_MakeTime to zero, even though
					// nothing is spawned.
					Enemy_MakeTime = 0;
				}
			}
		}else{
			// The first boss kind requested spawns on this call and sets the flag once it has a
			// slot. Only later boss requests are skipped.
			for(int i = 0; i < BossCharIndex.Length; i++) {
				// This only records that Kind is a boss. The flag itself is committed further
				// down, after a free slot has been confirmed.
				if (BossCharIndex[i] == Kind){
					Boss_Check = true;
				}	
			}
		}
		// This return comes before the slot search, so a refused boss never changes EnemyUnit or
		// EnemyUnit_MaxCount.
		if(Skip_Check) return;

		// The new enemy takes the first null slot. If there is no free slot, nothing is spawned,
		// and a boss that reaches that return leaves BossCharMakeCheck unset.
		int EnemyCount = -1;
		// The scan runs from index 0 and breaks at the first null, so freed low slots are reused
		// first. For example, with slots [A, null, B, null] the new enemy goes into slot 1.
		for(int i = 0; i < EnemyUnit.Length; i++) {
			if(EnemyUnit[i] == null){
				EnemyCount = i;
				break;
			}
		}
		if(EnemyCount == -1) return;
		// Setting the flag here, after the slot check and before instantiation, means that from
		// this point on every later boss request takes the refusal path at the top of the method.
		if(Boss_Check) BossCharMakeCheck = true;
		
		// Each case loads the prefab whose file name starts with the same number as Kind and names
		// the clone "EnemyUnit_" plus the slot index, for example "EnemyUnit_3". Every Kind passed
		// in needs a case here, because the lookup below finds the new object only by that name.
		// GameObject.Find returns only active objects, so the prefab must be active.
		switch (Kind){
		case 13: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/13_FlyMilk_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 14: 	// 蚊
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/14_Mosquito_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 15: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/15_FlyMilk_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 16: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/16_FlyMilk_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 17: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/17_FlyMilkBoss_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 18:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/18_Joedan_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 19: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/19_FlyMilkBoss_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 20: 	// フライミオ
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/20_FlyMilkBoss_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 21:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/21_UnchiRobot_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 22: 	// 蚊
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/22_MosquitoBoss_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 23:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/23_Joedan_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 24:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/24_Ghost_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 25:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/25_Dodongadon_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 26:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/26_UnchiRobot_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 27:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/27_WaruTiger_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 28:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/28_Butler_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 29:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/29_Joedan_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 30:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/30_Wolf_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 31:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/31_BibiruMan_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 32:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/32_MosquitoBoss_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 33:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/33_Franken_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 34:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/34_Butler_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 35:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/35_Mosquito_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 36:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/36_Franken_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 37:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/37_Ghost_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 38:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/38_UnchiRobot_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 39:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/39_Wolf_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 40:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/40_FlyMilkBoss_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 41:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/41_Mosquito_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 42:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/42_Franken_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 43:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/43_Drampire_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 44:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/44_UnchiRobot_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 45:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/45_SpyRobot_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 46:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/46_Dodongadon_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 47:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/47_SpyRobot_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 48:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/48_SpyRobot_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 49:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/49_UnchiRobot_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 50:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/50_UnchiRobot_4_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 51:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/51_WaruTiger_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 52:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/52_Frog_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 53:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/53_SpyRobot_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 54:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/54_SpyRobot_4_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 55:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/55_SpyRobot_5_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 56:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/56_UnchiRobot_5_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 57:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/57_Swan_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 58:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/58_Caramel_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 59:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/59_Wolf_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 60:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/60_Penguin_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 61:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/61_UnchiRobot_6_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 62:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/62_Butler_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 63:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/63_SpyRobot_6_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 64:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/64_SpyRobot_7_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 65:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/65_SpyRobot_8_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 66:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/66_Santa_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 67:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/67_Swan_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 68:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/68_SpyRobot_9_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 69:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/69_Caramel_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 70:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/70_Ostrich_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 71:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/71_WaruTiger_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 72:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/72_UnchiRobot_7_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 73:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/73_SpyRobot_10_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 74:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/74_Caramel_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 75:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/75_Frog_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 76:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/76_Caramel_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 77:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/77_Santa_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 78:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/78_Ostrich_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 79:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/79_SpyRobot_11_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 80:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/80_Caramel_4_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 81:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/81_Penguin_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 82:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/82_Ostrich_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 83:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/83_Santa_2_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 84:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/84_Caramel_5_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 85:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/85_Caramel_6_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 86:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/86_Caramel_7_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 87:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/87_BibiruMan_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 88:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/88_Drampire_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 89:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/89_Caramel_8_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 90:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/90_Caramel_9_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 91:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/91_Caramel_10_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 92:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/92_Caramel_11_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 93:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/93_Suppaman_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 94:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/94_Chibiru_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 95:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/95_Oboccha man_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 96:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/96_Oboccha man_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 97:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/97_BibiruMan_1_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 98:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/98_Drampire_0_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 99:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/99_Caramel_8_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 100:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/100_Caramel_3_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 101:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/101_Caramel_10_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 102:
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/102_Caramel_11_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 1000:    // 敵ベースG
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1000_EnemyBase_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		case 1001:    // 敵ベースD
			(Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1001_EnemyBase_Prefab")as GameObject)).name = "EnemyUnit_"+EnemyCount;
			break;
		}
		// Kinds 1000 and 1001 go through the same slot array and naming as other enemies. Only
		// their parent differs: they are attached to the map panel instead of the play object
		// root.
		if(Kind != 1000 && Kind != 1001){
			// The clone is found again by the name given in the switch, and its Unit_Script is
			// stored in the slot. This relies on no other active object already carrying the same
			// "EnemyUnit_" name.
			EnemyUnit[ EnemyCount ] = (GameObject.Find("EnemyUnit_"+EnemyCount).GetComponent<Unit_Script>());
			EnemyUnit[ EnemyCount ].transform.parent = GameObject.Find ("2_Play_Object").transform;
			// CharInit runs after reparenting, so any setup it does relative to the parent sees
			// the final hierarchy.
			EnemyUnit[ EnemyCount ].CharInit(Kind);
		}else{
			EnemyUnit[ EnemyCount ] = (GameObject.Find("EnemyUnit_"+EnemyCount).GetComponent<Unit_Script>());
			EnemyUnit[ EnemyCount ].transform.parent = GameObject.Find ("PlayMapImg_Panel").transform;
			EnemyUnit[ EnemyCount ].CharInit(Kind);
		}
		// The scan runs from the end to find the highest occupied slot. For example, in a 10-slot
		// array where slot 6 is the last non-null entry, EnemyUnit_MaxCount becomes 7. A slot was
		// just filled, so the loop always finds an entry. Filling a low slot while a higher one is
		// occupied leaves the count at the higher value.
		for (int i = EnemyUnit.Length - 1; i >= 0; i--) {
			if(EnemyUnit[i] != null){
				EnemyUnit_MaxCount = i + 1;
				break;
			}
		}		
	}

	/// <summary>
	/// Creates an effect of the given kind at a position in the first free Effect_OJ slot and
	/// returns that slot's index. When Parent_OJ is null, the effect is attached to the play object
	/// root instead.
	/// </summary>
	public int Effect_Make(int Effect_Kind,Vector3 Effect_Pos,Transform Parent_OJ){	// 特殊エフェクト生成
		// Time.deltaTime is the same for every call within one frame. Names created in the same
		// frame therefore differ only by the slot index, which is unique because each call fills
		// the slot it found.
		float DelTime = Time.deltaTime;
		int EffectIndex = 0;
		// Only the first null slot is used, thanks to the break. If every slot is occupied, the
		// loop ends without creating anything.
		for (int i = 0; i < Effect_OJ.Length; i++) {
			if(Effect_OJ[i] == null){
				(Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/2"+ string.Format("{0:D2}", Effect_Kind) +"_Effect_Prefab")as GameObject)).name = "Effect_"+i+"_"+DelTime;
				// The clone is found again through its freshly built name, as in Enemy_Unit_Make,
				// to reach its Effect_Script.
				Effect_OJ[ i ] = (GameObject.Find("Effect_"+i+"_"+DelTime).GetComponent<Effect_Script>());

				// Without an explicit parent, the effect goes under "2_Play_Object", the same root
				// that non-base enemies use.
				if(Parent_OJ == null){
					Effect_OJ[ i ].transform.parent = GameObject.Find ("2_Play_Object").transform;
				}else{
					Effect_OJ[ i ].transform.parent = Parent_OJ;
				}
				// The position is assigned after reparenting. Because transform.position is in
				// world space, the effect lands at Effect_Pos whatever parent it received.
				Effect_OJ[ i ].transform.position = Effect_Pos;

				// Effect_Init is called last, so it sees the final parent and position.
				Effect_OJ[ i ].Effect_Init(Effect_Kind);
				EffectIndex = i;
				break;
			}
		}
		// The return value is 0 both when slot 0 was used and when no slot was free. A caller
		// cannot tell these two cases apart from the returned index alone.
		return EffectIndex;
	}
}
