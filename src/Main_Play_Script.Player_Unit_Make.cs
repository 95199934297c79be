/*
 * Spawns a player unit of the given Kind into the first empty slot of the PlayerUnit array. The
 * chosen prefab is instantiated and named "PlayerUnit_" plus the slot index. That name is then
 * used to look the object up again, store its Unit_Script, parent it under "2_Play_Object" and
 * initialise it with Kind. Finally PlayerUnit_MaxCount is recomputed from the highest filled slot.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {

  private void Player_Unit_Make(int Kind) {
	  // Check stays -1 when every slot is occupied, and in that case the method returns without
	  // spawning anything.
	  int Check = -1;
	  for(int i = 0;i < PlayerUnit.Length;i++) {
		  if(PlayerUnit[i] == null) {
			  Check = i;
			  break;
		  }
	  }
	  if(Check == -1) {
		  return;
	  }

	  // Kind values 0 to 12 and 103 to 107 each load a prefab from the Resources folder under
	  // "0_Prefab/10_Char_Prefab"; any other value instantiates nothing.
	  switch(Kind) {
		  case 0:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/0_Arale_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 1:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/1_Pig_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 2:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/2_Porry_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 3:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/3_Suppaman_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 4:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/4_Midori_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 5:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/5_TsukutsunTsun_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 6:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/6_Chibiru_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 7:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/7_TsururinTsun_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 8:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/8_Tsuntsunodanoteiyugo_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 9:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/9_Niko_chan_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 10:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/10_Gacchan_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 11:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/11_Turbo_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 12:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/12_Oboccha man_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
		  case 103:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/103_Senbe_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
										case 104:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/104_Senbe_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
										case 105:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/105_Senbe_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
										case 106:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/106_Senbe_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
										case 107:
		  GameObject.Instantiate(Resources.Load("0_Prefab/10_Char_Prefab/107_Senbe_Prefab") as GameObject).name = "PlayerUnit_" +Check;
		  break;
	  }

	  // The object is found by name, so this string must match the name given at instantiation
	  // exactly; for example, slot 2 gives "PlayerUnit_2".
	  PlayerUnit [Check] =  GameObject.Find ("PlayerUnit_" +Check).GetComponent<Unit_Script>();
	  PlayerUnit[Check].transform.parent = GameObject.Find("2_Play_Object").transform;
	  PlayerUnit [Check].CharInit (Kind);



	  // Scanning from the end sets PlayerUnit_MaxCount to the highest occupied index plus one, so
	  // gaps count. For example, if slots 0 and 3 are filled and 1 and 2 are empty, the count is
	  // 4.
	  for(int i = PlayerUnit.Length-1;i >= 0;i--) {
		  if(PlayerUnit[i] != null) {
			  PlayerUnit_MaxCount = i+1;
			  break;
		  }
	  }
  }

}
