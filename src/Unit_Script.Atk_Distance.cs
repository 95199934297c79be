/*
 * Each call decides whether one unit starts an attack, waits in place or walks, and branches by
 * UnitIndex. UnitIndex 0 and 1 to 12 look for targets to their right, while the higher indexes
 * look for player units to their left. The search order comes from EDO or PDO, or from plain slot
 * order for the ally scan, and the first unit that qualifies wins. Starting an attack sets the
 * shared fields Atk_Check, Atk_Operation_Check, Atk_Index and usually the Atk_Ani counters.
 * Because Atk_Check is true, the gate at the top then skips every later call until it is cleared.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour 
{
	private void Atk_Distance_Operation()
	{
		// 공격을 안할 조건 검출
		if(Atk_Check == true || Die_Check == true || SenbeModeCheck == true)
			return;

		// 공격 딜레이
		if(Atk_Now_delay>0)
		{
			// The cooldown counts down by Time.deltaTime on each call. No target search happens
			// while it is above zero, and none happens on the call where it reaches zero either,
			// because of the return below.
			Atk_Now_delay-=Time.deltaTime;
			if(Atk_Now_delay<=0)
			{
				Atk_Now_delay=0;
			}
			return;
		}
		// This check comes after the countdown, so the attack delay keeps running while the unit
		// is stunned.
		if(StunTime>0)
			return;

		// UnitIndex 0 only searches when both Arale flags are false. Otherwise nothing here
		// changes, including its animation.
		if(UnitIndex==0) // 날찌 공격 처리.
		{
			if(MainPlayScript.Arale_Move_Check==false && AraleSkillCheck==false)
			{
				for(int i=0;i<MainPlayScript.EnemyUnit_MaxCount;i++)
				{
					int index = MainPlayScript.EDO[i];
					if(MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].BaseUnitDieCheck==false)
					{
						float StartPos = Distace_Point.position.x;
						float EndPos = MainPlayScript.EnemyUnit[index].Distace_Point.position.x;				
						// Only enemies whose x is greater than this unit's x are considered. Both
						// y values are zero, so the distance works out to EndPos - StartPos. For
						// example, x 100 and 160 give 60.
						if(StartPos<EndPos)
						{
							float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
							// Enemies with Hide_Count equal to 1 are skipped as targets.
							if(_distance<=Atk_Distacne && MainPlayScript.EnemyUnit[index].NowHP>0 && MainPlayScript.EnemyUnit[index].Hide_Count!=1)
							{
								if(AniKind!=AniState.Attack)
									AniPlay(AniState.Attack);

								Atk_Check = true;
								Atk_Operation_Check = false;
								Atk_Index = index;
								break;
							}
						}
					}
				}
				// With no target in range the unit stands instead of moving.
				if(Atk_Check==false)
				{
					if(AniKind!=AniState.Stand)
						AniPlay(AniState.Stand);
				}
			}
		}
		else if(UnitIndex<=12)			// 노멀 공격 처리.
		{
			// UnitIndex 3 never sets Atk_Check. An enemy in range only leads to a possible
			// self-heal, a restarted Atk_delay and a Stand pose. With no enemy in range, the
			// RightMove check at the end of this branch moves it.
			if(UnitIndex==3)
			{
				Wait_Check=false;
				for(int i=0;i<MainPlayScript.EnemyUnit_MaxCount;i++)
				{
					int index = MainPlayScript.EDO[i];
					if(MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].BaseUnitDieCheck==false)
					{
						float StartPos = Distace_Point.position.x;
						float EndPos = MainPlayScript.EnemyUnit[index].Distace_Point.position.x;				
						if(StartPos<EndPos)
						{
							float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
							if(_distance<=Atk_Distacne && MainPlayScript.EnemyUnit[index].NowHP>0)
							{
								if(AuroraCheck==true)
								{
									// Random.Range(0,100) with ints returns 0 to 99, and
									// 100*(SkillCheckResult*0.01f) equals SkillCheckResult. So a
									// SkillCheckResult of 30 succeeds on rolls 0 to 29, which is a
									// 30% chance.
									if(Random.Range(0,100)<100*(SkillCheckResult*0.01f))
									{
										if(Random.Range(0,100)<GameController.Instance.UnitData[UnitIndex-1,22])
										{
											if(GameController.Instance.UnitData[UnitIndex-1,21]==5)
											{											
												// The heal is column 23 percent of MaxHP, capped at
												// MaxHP. For example, MaxHP 500 with 10 gives +50.
												NowHP += (int)(MaxHP * (GameController.Instance.UnitData[UnitIndex-1,23]*0.01f));
												if(NowHP>=MaxHP)
												{
													NowHP = MaxHP;
												}
												SoundEFF_Script.Instance.Play(30);
											}
										}
									}
								}
							
								Wait_Check=true;
								Atk_Now_delay=Atk_delay;
								if(AniKind!=AniState.Stand)
									AniPlay(AniState.Stand);
								break;
							}
						}
					}
				}				
			}
			else if(UnitIndex==4)
			{
				Wait_Check=false;
				// UnitIndex 4 walks PlayerUnit in plain slot order, not through PDO. It picks the
				// first damaged living ally to its right and in range, skipping other UnitIndex 4
				// units.
				for(int i=0;i<MainPlayScript.PlayerUnit_MaxCount;i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].UnitIndex!=4 &&  MainPlayScript.PlayerUnit[i].NowHP<MainPlayScript.PlayerUnit[i].MaxHP)
					{
						float StartPos = Distace_Point.position.x;
						float EndPos = MainPlayScript.PlayerUnit[i].Distace_Point.position.x;				
						if(StartPos<EndPos)
						{
							float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
							if(_distance<=Atk_Distacne && MainPlayScript.PlayerUnit[i].NowHP>0)
							{
								if(AuroraCheck==true)
								{
									if(Random.Range(0,100)<100*(SkillCheckResult*0.01f))
									{
										if(Random.Range(0,100)<GameController.Instance.UnitData[UnitIndex-1,22])
										{
											if(GameController.Instance.UnitData[UnitIndex-1,21]==4)
											{											
												// When column 21 is 4, Atk_Result becomes column 23
												// percent of the target's MaxHP. For example, MaxHP
												// 800 with 20 gives 160. Without the skill roll it
												// takes the fixed value in column 15.
												Atk_Result = (int)(MainPlayScript.PlayerUnit[i].MaxHP * (GameController.Instance.UnitData[UnitIndex-1,23]*0.01f));
												SoundEFF_Script.Instance.Play(30);
											}
										}
										if(AniKind!=AniState.Attack)
											AniPlay(AniState.Attack);
									}
									else
									{
										Atk_Result = GameController.Instance.UnitData[UnitIndex-1,15];
										if(AniKind!=AniState.Attack)
											AniPlay(AniState.Attack);
									}
								}
								else
								{
									Atk_Result = GameController.Instance.UnitData[UnitIndex-1,15];
									if(AniKind!=AniState.Attack)
										AniPlay(AniState.Attack);
								}
								Atk_Check = true;
								Atk_Operation_Check = false;
								Atk_Index = i;
								
								Atk_AniCheck = true;
								Atk_AniIndex = 0;
						
								Atk_AniTime_0 = 0;
								Atk_AniTime_1 = 0;
								
								break;
							}
						}
					}
				}
				// When no ally needs healing but an enemy is in range, the unit stands. With no
				// enemy in range either, it falls through to RightMove.
				if(Atk_Check==false)
				{		
					for(int i=0;i<MainPlayScript.EnemyUnit_MaxCount;i++)
					{
						int index = MainPlayScript.EDO[i];
						if(MainPlayScript.EnemyUnit[index] != null)
						{
							float StartPos = Distace_Point.position.x;
							float EndPos = MainPlayScript.EnemyUnit[index].Distace_Point.position.x;				
							if(StartPos<EndPos)
							{
								float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
								if(_distance<=Atk_Distacne && MainPlayScript.EnemyUnit[index].NowHP>0)
								{
									Wait_Check=true;
									if(AniKind!=AniState.Stand)
										AniPlay(AniState.Stand);
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				for(int i=0;i<MainPlayScript.EnemyUnit_MaxCount;i++)
				{
					int index = MainPlayScript.EDO[i];
					if(MainPlayScript.EnemyUnit[index] != null && MainPlayScript.EnemyUnit[index].BaseUnitDieCheck==false)
					{
						float StartPos = Distace_Point.position.x;
						float EndPos = MainPlayScript.EnemyUnit[index].Distace_Point.position.x;				
						if(StartPos<EndPos)
						{
							float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
							if(_distance<=Atk_Distacne && MainPlayScript.EnemyUnit[index].NowHP>0 && MainPlayScript.EnemyUnit[index].Hide_Count!=1)
							{
								if(AuroraCheck==true)
								{
									if(Random.Range(0,100)<100*(SkillCheckResult*0.01f))
									{
										// A successful skill roll scales Atk_Result by column 18
										// as a percent. For example, 100 with 150 gives 150.
										// Column 22 then gives the percent chance of a side
										// effect, and column 21 picks which one: 1, 2 or 3.
										Atk_Result = (int)(Atk_Result * (GameController.Instance.UnitData[UnitIndex-1,18]*0.01f));
										if(Random.Range(0,100)<GameController.Instance.UnitData[UnitIndex-1,22])
										{
											if(GameController.Instance.UnitData[UnitIndex-1,21]==1)
											{
												// UnitIndex 6, 11 and 12 only raise their own stun
												// flag. Other units stun the target directly with
												// column 23 times 0.01, but only when the target is
												// not a base unit.
												if(UnitIndex==6)
												{
													Unit_6_StunCheck = true;
												}
												else if(UnitIndex==11)
												{
													Unit_11_StunCheck = true;
												}
												else if(UnitIndex==12)
												{
													Unit_12_StunCheck = true;
												}
												else if(MainPlayScript.EnemyUnit[index].BaseUnitCheck==false)
												{
													MainPlayScript.EnemyUnit[index].Stun_Setting(GameController.Instance.UnitData[UnitIndex-1,23]*0.01f);
												}
											}
											else if(GameController.Instance.UnitData[UnitIndex-1,21]==2)
											{
												if(UnitIndex==5)
												{
													Unit_5_KnockBackCheck = true;
												}
												else if(UnitIndex==8 && MainPlayScript.EnemyUnit[index].BaseUnitCheck==false)
												{
													Unit_8_KnockBackCheck = true;
												}
												else if(UnitIndex==9)
												{
													Unit_9_KnockBackCheck = true;
												}
											}
											else if(GameController.Instance.UnitData[UnitIndex-1,21]==3)
											{
												if(UnitIndex==10)
												{
													Unit_10_ShockCheck = true;
												}
											}
										}

										if(UnitIndex == 1)
											SoundEFF_Script.Instance.Play(31);
										else if(UnitIndex == 2)
											SoundEFF_Script.Instance.Play(32);
										else if(UnitIndex == 5)
											SoundEFF_Script.Instance.Play(37);
										
										if(AniKind!=AniState.SpecialAttack)
											AniPlay(AniState.SpecialAttack);
									}
									else
									{
										// This is an ability bonus from slot 13: grade times the
										// AbilityData percent. With grade 2 and 5, Ability is 0.1,
										// so 120 becomes 132.
										float Ability = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[ 13 ] * GameController.Instance.AbilityData[13,3] * 0.01f;
										Atk_Result += (int)(Atk_Result * Ability);
										// The second bonus applies only below 30% health, for
										// example NowHP 250 of MaxHP 1000. It multiplies the
										// already boosted value, so the two bonuses compound.
										if(NowHP<MaxHP*0.3f)
										{
											Ability = (float)GameController.Instance.SaveData[GameController.Instance.Slot_Index].Arale_Ability_Grade_Bag[ 19 ] * GameController.Instance.AbilityData[19,3] * 0.01f;							
											Atk_Result += (int)(Atk_Result * Ability);
										}
										
										if(UnitIndex == 1)
											SoundEFF_Script.Instance.Play(41);
										else if(UnitIndex == 5 || UnitIndex == 8)
											SoundEFF_Script.Instance.Play(37);

										if(AniKind!=AniState.Attack)
											AniPlay(AniState.Attack);
									}
								}
								else
								{
									if(UnitIndex == 1)
										SoundEFF_Script.Instance.Play(41);
									else if(UnitIndex == 5 || UnitIndex == 8)
										SoundEFF_Script.Instance.Play(37);

									if(AniKind!=AniState.Attack)
										AniPlay(AniState.Attack);
								}
								Atk_Check = true;
								Atk_Operation_Check = false;
								Atk_Index = index;
								// Tubo_Atk_Index keeps the real target index even when Atk_Index
								// is replaced by -100 below.
								Tubo_Atk_Index = index;
								
								Atk_AniCheck = true;
								Atk_AniIndex = 0;
						
								Atk_AniTime_0 = 0;
								Atk_AniTime_1 = 0;
								
								// If any of the three stun flags is true, all of them are cleared
								// and Atk_Index becomes -100 instead of the enemy's slot.
								if(Unit_6_StunCheck==true || Unit_11_StunCheck==true || Unit_12_StunCheck==true)
								{
									Unit_6_StunCheck = false;
									Unit_11_StunCheck = false;
									Unit_12_StunCheck = false;

									Atk_Index=-100;
								}
								break;
							}
						}
					}
				}
			}
			// This check covers every UnitIndex 1 to 12 case. Units that neither started an attack
			// nor set Wait_Check walk right.
			if(Atk_Check==false && Wait_Check==false)
			{
				if(AniKind!=AniState.RightMove)
					AniPlay(AniState.RightMove);
			}
		}
		else if(UnitIndex==27 || UnitIndex==51 || UnitIndex==60 || UnitIndex==69 || UnitIndex==71 || UnitIndex==80 || UnitIndex==81 || UnitIndex==86 || UnitIndex==93)
		{
			// These indexes never start an attack here. They stand while any living player unit is
			// within range to their left.
			Wait_Check=false;
			for(int i=0;i<MainPlayScript.PlayerUnit_MaxCount;i++)
			{
				int index = MainPlayScript.PDO[i];
				if(MainPlayScript.PlayerUnit[index] != null)
				{
					float StartPos = MainPlayScript.PlayerUnit[index].Distace_Point.position.x;
					float EndPos = Distace_Point.position.x;				
					if(StartPos<EndPos)
					{
						float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
						if(_distance<=Atk_Distacne && MainPlayScript.PlayerUnit[index].NowHP>0)
						{
							Wait_Check=true;
							if(AniKind!=AniState.Stand)
								AniPlay(AniState.Stand);
							break;
						}
					}
				}
			}
			// Walking left also requires ShockTime, KnockBackTime and StunTime all to be exactly
			// zero.
			if(Atk_Check==false && Wait_Check==false && ShockTime==0 && KnockBackTime==0 && StunTime==0)
			{
				if(AniKind!=AniState.LeftMove)
					AniPlay(AniState.LeftMove);
			}
		}
		else if(UnitIndex==66 || UnitIndex==77 || UnitIndex==83)
		{
			// SantaCheck limits this branch to one attack start. Once it is true, later calls
			// leave the animation and position untouched.
			if(SantaCheck==false)
			{
				for(int i=0;i<MainPlayScript.PlayerUnit_MaxCount;i++)
				{
					int index = MainPlayScript.PDO[i];
					if(MainPlayScript.PlayerUnit[index] != null)
					{
						float StartPos = MainPlayScript.PlayerUnit[index].Distace_Point.position.x;
						float EndPos = Distace_Point.position.x;				
						if(StartPos<EndPos)
						{
							float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
							if(_distance<=Atk_Distacne && MainPlayScript.PlayerUnit[index].NowHP>0)
							{
								if(AniKind!=AniState.Attack)
									AniPlay(AniState.Attack);

								Atk_Check = true;
								Atk_Operation_Check = false;
								Atk_Index = index;
								
								Atk_AniCheck = true;
								Atk_AniIndex = 0;
						
								Atk_AniTime_0 = 0;
								Atk_AniTime_1 = 0;
								
								SantaCheck = true;
								break;
							}
						}
					}
				}
				// Wait_Check is not reset in this branch, so it keeps whatever value it last had.
				if(Atk_Check==false && Wait_Check==false && ShockTime==0 && KnockBackTime==0 && StunTime==0)
				{
					if(AniKind!=AniState.LeftMove)
						AniPlay(AniState.LeftMove);
				}
			}
		}
		else
		{
			// Base units skip the search and never walk.
			if(BaseUnitCheck==false)
			{
				for(int i=0;i<MainPlayScript.PlayerUnit_MaxCount;i++)
				{
					int index = MainPlayScript.PDO[i];
					if(MainPlayScript.PlayerUnit[index] != null)
					{
						// Player units whose x is above 280 are ignored as targets.
						if(MainPlayScript.PlayerUnit[index].Distace_Point.position.x <= 280)
						{
							float StartPos = MainPlayScript.PlayerUnit[index].Distace_Point.position.x;
							float EndPos = Distace_Point.position.x;				
							if(StartPos<EndPos)
							{
								float _distance = Vector2.Distance(new Vector2(EndPos,0f), new Vector2(StartPos,0f));		
								if(_distance<=Atk_Distacne && MainPlayScript.PlayerUnit[index].NowHP>0)
								{
									// For these indexes, the first in-range sighting sets
									// Hide_Count to 1 and Hide_Time to 3 instead of attacking.
									// While Hide_Count stays 1 the search stops without attacking.
									// Either way Atk_Check stays false, so the unit can still walk
									// left below.
									if(UnitIndex==24 || UnitIndex==37 || UnitIndex==45 || UnitIndex==48)
									{
										if(Hide_Count==0)
										{
											Hide_Count = 1;
											Hide_Time = 3f;
											break;
										}
										else if(Hide_Count==1)
										{
											break;
										}
									}
									
									if(UnitIndex==85 || UnitIndex==91 || UnitIndex==101)
									{
										// Before attacking, the unit image is shown again and
										// Atk_Effect 4 to 7 are hidden. This means Atk_Effect must
										// hold at least eight entries for these indexes.
										Unit_Img.renderer.enabled = true;								
										Atk_Effect[4].renderer.enabled = false;								
										Atk_Effect[5].renderer.enabled = false;								
										Atk_Effect[6].renderer.enabled = false;								
										Atk_Effect[7].renderer.enabled = false;
									}

									// JumpMoveUnitPos_Setting runs before the attack animation is
									// chosen.
									JumpMoveUnitPos_Setting();
									if(AniKind!=AniState.Attack)
										AniPlay(AniState.Attack);

									Atk_Check = true;
									Atk_Operation_Check = false;
									Atk_Index = index;
									
									Atk_AniCheck = true;
									Atk_AniIndex = 0;						
									Atk_AniTime_0 = 0;
									Atk_AniTime_1 = 0;																		
									break;
								}
							}
						}
					}
				}
				if(Atk_Check==false && Wait_Check==false && ShockTime==0 && KnockBackTime==0 && StunTime==0)
				{	
					if(AniKind!=AniState.LeftMove)
						AniPlay(AniState.LeftMove);
				}
			}
		}
	}
}
