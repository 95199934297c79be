/*
 * Saves the game state kept on GameController.Instance to one binary file inside a DataFile
 * folder, and loads it back. DBFileCheck runs when the game starts. If the file is missing, it
 * sets default options and player values, resets slots 0 and 1 with SaveDataReset, and writes the
 * file with FileSave; if the file exists, it reads it with FileLoad. FileSave and FileLoad visit
 * the same fields in the same order, writing or reading each value at a running byte index through
 * the InPutByte and OutPutVariable overloads. The file has no field tags, so a value's position
 * alone decides which field it fills. The file field is assigned only in DBFileCheck, so
 * DBFileCheck must run before either FileSave or FileLoad.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;

public class FileSave_Script : MonoBehaviour
{
    /// <summary>
    /// Handle to the save folder; only DBFileCheck uses it.
    /// </summary>
    DirectoryInfo Dir;
    /// <summary>
    /// Handle to the save file. DBFileCheck is the only method that assigns it, and FileSave and
    /// FileLoad both open it, so they depend on DBFileCheck having run first.
    /// </summary>
    FileInfo file;
    /// <summary>
    /// One stream field shared by save and load; each method opens it and closes it before
    /// returning.
    /// </summary>
    FileStream filestream;

    /// <summary>
    /// Buffer size of 1024 * 6 = 6144 bytes, used both for the save buffer and as the read length
    /// on load. Every serialized value must fit inside it: a write past the end throws from
    /// Array.Copy or the indexer, and a read past the end throws from BitConverter.
    /// </summary>
    int SaveFileLength = 1024 * 6;

    //-----------------------------------------------------------
    //- ◈ DBFileCheck - * 게임 시작시 파일 존재여부 확인 *
    //-----------------------------------------------------------
    public void DBFileCheck()
    {
        //( 저장경로 )
        string pathA = "DataFile";
        // Both the folder path and this file path are appended directly to OutPathString() with no
        // separator added between them.
        string pathB = pathA + "/DSD.dat";

        //( 폴더 확인 및 생성 )
        Dir = new DirectoryInfo(GameController.Instance.OutPathString() + pathA);
        // The folder must exist before FileSave calls OpenWrite, because opening a file inside a
        // missing folder throws DirectoryNotFoundException.
        if (Dir.Exists == false) { Dir.Create(); }

        //( 파일 확인 )
        file = new FileInfo(GameController.Instance.OutPathString() + pathB);

        //( 파일 최초 생성시 초기값 정하기 )
        if (file.Exists == false)
        {
            // These defaults apply only when no save file exists yet; when a file exists, FileLoad
            // overwrites all of these fields from disk instead.
            GameController.Instance.Player_ZEMI_Point = 450;
            GameController.Instance.Player_BuyCash_Result = 0;
            GameController.Instance.Player_ReviewCheck = false;

            // Clears every player-level spare value so the first save writes zeros for them.
            for (int k = 0; k < GameController.Instance.Player_TempVariable.Length; ++k)
                GameController.Instance.Player_TempVariable[k] = 0;

            //< 기본 환경설정 >
            GameController.Instance.Option_Eff_Sound = 0;
            GameController.Instance.Option_BG_Sound = 0;
            GameController.Instance.Option_Vibration = 0;
            GameController.Instance.Option_Control = 2;//( 컨트롤러 타입 )
            GameController.Instance.Option_Language = 1;//( 0 : 한글 | 1 : 영어 2 : 중국어 | 4 : 타이 )

            // These compare enum names from Application.systemLanguage; every Chinese variant
            // counts as Chinese. Any language not listed keeps value 1.
            string a = Application.systemLanguage.ToString();
            if (a.Equals("Korean")) { GameController.Instance.Option_Language = 0; }
            else if (a.Equals("English")) { GameController.Instance.Option_Language = 1; }
            else if (a.StartsWith("Chinese")) { GameController.Instance.Option_Language = 2; }
            else if (a.Equals("Thai")) { GameController.Instance.Option_Language = 4; }

            //< 세이브 데이터 초기화 >
            SaveDataReset(0);
            // Only slots 0 and 1 are reset here; FileSave then writes every element of SaveData in
            // index order.
            SaveDataReset(1);

            //< 파일 최초 생성 >
            FileSave();

            // print is MonoBehaviour's shortcut for Debug.Log; it runs after the first file has
            // been written.
            print("파일 최초 생성!");
        }
        //( 파일 존재시 해당 파일 로드 )
        else
        {
            //파일 로드
            FileLoad();
        }
    }

    //-----------------------------------------------------------
    //- ◈ SaveDataReset - * 슬롯 별 파일 초기화 *
    //-----------------------------------------------------------
    public void SaveDataReset(int Slot_Index)
    {
        // Puts one slot back to new-game values in memory only; nothing reaches disk until
        // FileSave is called. Slot_Index must be a valid index into SaveData, and the arrays
        // paired in each loop below must be at least as long as the array that sets the loop
        // bound.
        GameController.Instance.SaveData[Slot_Index].EmptyCheck = false;
        // A fresh character starts at level 1 with 1000 gold and no EXP, skill points or stars.
        GameController.Instance.SaveData[Slot_Index].Char_Level = 1;
        GameController.Instance.SaveData[Slot_Index].Char_Gold = 1000;
        GameController.Instance.SaveData[Slot_Index].Char_EXP = 0;
        GameController.Instance.SaveData[Slot_Index].Char_SkillPoint = 0;
        GameController.Instance.SaveData[Slot_Index].Char_Star = 0;
        // Play time is kept as three separate counters for seconds, minutes and hours, and all
        // three start at 0.
        GameController.Instance.SaveData[Slot_Index].PlayTime_S = 0;
        GameController.Instance.SaveData[Slot_Index].PlayTime_M = 0;
        GameController.Instance.SaveData[Slot_Index].PlayTime_H = 0;
        GameController.Instance.SaveData[Slot_Index].LastClearStage = 0;

        //< 기본 유닛 데이터 >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Unit_Level.Length; ++k)
        {
            // Unit_Level sets the loop bound, so Unit_Lock and the first dimension of
            // UnitUpgradeData must each have at least that many entries.
            GameController.Instance.SaveData[Slot_Index].Unit_Level[k] = 1;
            // Each unit's starting lock value is copied from column 0 of its row in
            // UnitUpgradeData.
            GameController.Instance.SaveData[Slot_Index].Unit_Lock[k] = GameController.Instance.UnitUpgradeData[k, 0];
        }
        // These two fixed values replace whatever the table gave units 0 and 1: unit 0 gets 100
        // and unit 1 gets 0.
        GameController.Instance.SaveData[Slot_Index].Unit_Lock[0] = 100;
        GameController.Instance.SaveData[Slot_Index].Unit_Lock[1] = 0;

        // When Cheat_Check_1 is set, every unit gets lock value 100, which also replaces the two
        // fixed values just above.
        if (GameController.Instance.Cheat_Check_1)
        {
            for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Unit_Level.Length; ++k)
            {
                GameController.Instance.SaveData[Slot_Index].Unit_Level[k] = 1;
                GameController.Instance.SaveData[Slot_Index].Unit_Lock[k] = 100;
            }
        }

        //< 기본 Arale 슬롯 데이터 복원 >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Slot.Length; ++k)
        {
            // Chipset slot value, grade and bag index are cleared together for each index, so all
            // three arrays must be at least as long as Arale_Chipset_Slot.
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Slot[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Grade_Slot[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_BagIndex_Slot[k] = 0;
        }
        // After the clear, slots 2 and 3 are set to -1, so these arrays need at least four
        // entries.
        GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Slot[2] = -1;
        GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Slot[3] = -1;

        // Skill slot values and grades are cleared per index, and Arale_Skill_Slot sets the loop
        // bound.
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Arale_Skill_Slot.Length; ++k)
        {
            GameController.Instance.SaveData[Slot_Index].Arale_Skill_Slot[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Skill_Grade_Slot[k] = 0;
        }
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Slot[0] = 1;
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Grade_Slot[0] = 1;
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Slot[2] = -1;
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Slot[3] = -1;

        //< 기본 Arale 가방 데이터 복원 >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Bag.Length; ++k)
        {
            // The loop clears each chipset bag entry's value and grade and sets its equip flag to
            // false.
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Bag[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Grade_Bag[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Chipset_Equip_Bag[k] = false;
        }
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Arale_Skill_Bag.Length; ++k)
        {
            GameController.Instance.SaveData[Slot_Index].Arale_Skill_Bag[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Skill_Grade_Bag[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Arale_Skill_Equip_Bag[k] = false;
        }
        // Bag entry 0 matches skill slot 0: skill 1, grade 1, equipped.
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Bag[0] = 1;
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Grade_Bag[0] = 1;
        GameController.Instance.SaveData[Slot_Index].Arale_Skill_Equip_Bag[0] = true;

        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].Arale_Ability_Bag.Length; ++k)
        {
            // An ability starts with value 1 when column 0 of its AbilityData row is 0, and with 0
            // otherwise. For example, a row whose column 0 is 0 gives bag value 1. Its grade is
            // always reset to 0.
            if (GameController.Instance.AbilityData[k, 0] == 0) GameController.Instance.SaveData[Slot_Index].Arale_Ability_Bag[k] = 1;
            else GameController.Instance.SaveData[Slot_Index].Arale_Ability_Bag[k] = 0;

            GameController.Instance.SaveData[Slot_Index].Arale_Ability_Grade_Bag[k] = 0;
        }

        //< [아이템 인벤토리 초기화] >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].ItemListOrder.Length; ++k)
            GameController.Instance.SaveData[Slot_Index].ItemListOrder[k] = k;

        //< [월드맵 기본 설정 초기화] >
        for (int k = 0; k < 2; ++k)
            for (int t = 0; t < 5; ++t)
                GameController.Instance.SaveData[Slot_Index].WM_Open[k, t] = false;

        // The loop just above opens no map; this line opens map 0 in both of the two groups. The
        // 2-by-5 bounds are fixed numbers rather than array lengths, so WM_Open must have at least
        // those dimensions. Just before this, ItemListOrder was filled with its own indices: 0, 1,
        // 2 and so on.
        GameController.Instance.SaveData[Slot_Index].WM_Open[0, 0] = true;
        GameController.Instance.SaveData[Slot_Index].WM_Open[1, 0] = true;

        // 2 × 5 × 20 = 200 stage-open flags, all cleared before the first stage is opened below.
        for (int k = 0; k < 2; ++k)
            for (int t = 0; t < 5; ++t)
                for (int q = 0; q < 20; ++q)
                    GameController.Instance.SaveData[Slot_Index].WM_StageOpen[k, t, q] = false;

        // Only stage 0 of map 0 starts open, in each of the two groups.
        GameController.Instance.SaveData[Slot_Index].WM_StageOpen[0, 0, 0] = true;
        GameController.Instance.SaveData[Slot_Index].WM_StageOpen[1, 0, 0] = true;

        // The cheat opens all 5 maps and all 100 stages in both groups, 200 stages in total.
        if (GameController.Instance.Cheat_Check_1)
        {
            for (int p = 0; p < 5; ++p)
                GameController.Instance.SaveData[Slot_Index].WM_Open[0, p] = true;

            for (int p = 0; p < 5; ++p)
                for (int d = 0; d < 20; ++d)
                    GameController.Instance.SaveData[Slot_Index].WM_StageOpen[0, p, d] = true;

            for (int p = 0; p < 5; ++p)
                GameController.Instance.SaveData[Slot_Index].WM_Open[1, p] = true;

            for (int p = 0; p < 5; ++p)
                for (int d = 0; d < 20; ++d)
                    GameController.Instance.SaveData[Slot_Index].WM_StageOpen[1, p, d] = true;
        }

        // Clears the 200 star counts, using the same fixed 2 × 5 × 20 shape as the stage-open
        // flags.
        for (int k = 0; k < 2; ++k)
            for (int t = 0; t < 5; ++t)
                for (int q = 0; q < 20; ++q)
                    GameController.Instance.SaveData[Slot_Index].WM_ClearStar[k, t, q] = 0;

        // Resets the world map mode value to 0.
        GameController.Instance.SaveData[Slot_Index].WM_Mode_Check = 0;

        // Clears the 200 per-stage gold flags, using the same fixed shape.
        for (int k = 0; k < 2; ++k)
            for (int t = 0; t < 5; ++t)
                for (int q = 0; q < 20; ++q)
                    GameController.Instance.SaveData[Slot_Index].WM_StageGetGoldCheck[k, t, q] = false;

        //< [업적 데이터 초기화] >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].AchieveCheck.Length; ++k)
            GameController.Instance.SaveData[Slot_Index].AchieveCheck[k] = 0;

        // Achievement flags and counters are cleared by two separate loops, so the two arrays may
        // have different lengths.
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].AchieveCount.Length; ++k)
            GameController.Instance.SaveData[Slot_Index].AchieveCount[k] = 0;


        //< [무한의던전 웨이브 초기화] >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].EndlessWaveCount.Length; ++k)
        {
            // Each endless index keeps a wave count and its own play time split into seconds,
            // minutes and hours, plus a total; all five are cleared together.
            GameController.Instance.SaveData[Slot_Index].EndlessWaveCount[k] = 0;

            GameController.Instance.SaveData[Slot_Index].Endless_PlayTime_S[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Endless_PlayTime_M[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Endless_PlayTime_H[k] = 0;
            GameController.Instance.SaveData[Slot_Index].Endless_PlayTime_Total[k] = 0;
        }


        //< 여분의 Data 초기화 >
        for (int k = 0; k < GameController.Instance.SaveData[Slot_Index].TempVariable.Length; ++k) GameController.Instance.SaveData[Slot_Index].TempVariable[k] = 0;
    }

    //-----------------------------------------------------------
    //- ◈ FileSave - * 파일 저장 *
    //-----------------------------------------------------------
    public void FileSave()
    {
        // A new buffer starts zero-filled, and only the first idx bytes are written out at the
        // end.
        byte[] bytes = new byte[SaveFileLength];
        // idx is the write cursor. Each InPutByte overload is picked by the field's declared type
        // and moves idx by that type's width: bool and byte 1, short 2, int and float 4, long and
        // double 8. For example, a bool written at offset 10 followed by an int puts the int at
        // offsets 11 to 14.
        int idx = 0;

        //< 환경 설정 >
        InPutByte(bytes, ref idx, GameController.Instance.Option_Eff_Sound);        //0
        InPutByte(bytes, ref idx, GameController.Instance.Option_BG_Sound);
        InPutByte(bytes, ref idx, GameController.Instance.Option_Vibration);
        InPutByte(bytes, ref idx, GameController.Instance.Option_Control);
        InPutByte(bytes, ref idx, GameController.Instance.Option_Language);
        InPutByte(bytes, ref idx, GameController.Instance.Player_ZEMI_Point);
        InPutByte(bytes, ref idx, GameController.Instance.Player_BuyCash_Result);
        InPutByte(bytes, ref idx, GameController.Instance.Player_ReviewCheck);
        for (int k = 0; k < GameController.Instance.Player_TempVariable.Length; ++k)
            InPutByte(bytes, ref idx, GameController.Instance.Player_TempVariable[k]);
        // TutorialCheck and Player_reviewCheck sit in the file but are not set among the new-file
        // defaults, so a first save writes whatever GameController already holds for them.
        for (int k = 0; k < GameController.Instance.TutorialCheck.Length; ++k) InPutByte(bytes, ref idx, GameController.Instance.TutorialCheck[k]);
        // Player_reviewCheck is a different field from Player_ReviewCheck, written three steps
        // earlier; the two names differ only in case.
        InPutByte(bytes, ref idx, GameController.Instance.Player_reviewCheck);

        // Slots are written one after another with the same layout, so slot 1 begins right after
        // slot 0's last TempVariable entry. Changing the length of any per-slot array moves every
        // later slot.
        for (int a = 0; a < GameController.Instance.SaveData.Length; ++a)
        {
            // FileLoad must read these per-slot fields in exactly this order and with the same
            // types, or every later value is read from the wrong offset.
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].EmptyCheck);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Char_Level);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Char_Gold);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Char_EXP);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Char_SkillPoint);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Char_Star);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].PlayTime_S);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].PlayTime_M);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].PlayTime_H);
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].LastClearStage);

            //< [유닛 강화 데이터] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Unit_Level.Length; ++k)
            {
                //유닛 레벨
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Unit_Level[k]);

                //잠금 상태
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Unit_Lock[k]);
            }

            //< [Arale 슬롯 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Chipset_Slot.Length; ++k)
            {
                //[칩세트]
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_Slot[k]);
                // Chipset slot data is written interleaved per index (value, grade, bag index)
                // rather than as three separate arrays; FileLoad reads it back the same way.
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_Grade_Slot[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_BagIndex_Slot[k]);
            }

            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Skill_Slot.Length; ++k)
            {
                //[스킬]
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Skill_Slot[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Skill_Grade_Slot[k]);
            }

            //< [Arale 가방 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Chipset_Bag.Length; ++k)
            {
                //[칩세트]
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_Bag[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_Grade_Bag[k]);
                // Bag entries are written as value, grade, then equip flag for each index.
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Chipset_Equip_Bag[k]);
            }

            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Skill_Bag.Length; ++k)
            {
                //[스킬]
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Skill_Bag[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Skill_Grade_Bag[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Skill_Equip_Bag[k]);
            }

            //< [Arale 어빌리티 보유 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Ability_Bag.Length; ++k)
            {
                //[어빌리티 업그레이드]
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Ability_Bag[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Arale_Ability_Grade_Bag[k]);
            }
            
            //< [아이템 인벤토리] >
            for (int k = 0; k < GameController.Instance.SaveData[a].ItemListOrder.Length; ++k)
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].ItemListOrder[k]);


            //< [월드맵 맵 해금 설정] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].WM_Open[k, t]);

            //< [월드맵 시트 해금 설정 완료] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].WM_StageOpen[k, t, q]);

            //< [월드맵 시트 획득 별] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].WM_ClearStar[k, t, q]);

            //< [월드맵 스테이지 모드] >
            InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].WM_Mode_Check);

            // The gold flags come after the single mode value and use the same fixed 2 × 5 × 20
            // order as the stars: group, then map, then stage.
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].WM_StageGetGoldCheck[k, t, q]);

            //< [업적 저장] >
            for (int k = 0; k < GameController.Instance.SaveData[a].AchieveCheck.Length; ++k)
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].AchieveCheck[k]);
            for (int k = 0; k < GameController.Instance.SaveData[a].AchieveCount.Length; ++k)
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].AchieveCount[k]);


            //< [무한 던전 웨이브] >
            for (int k = 0; k < GameController.Instance.SaveData[a].EndlessWaveCount.Length; ++k)
            {
                // Each endless index writes five values back to back: wave count, seconds,
                // minutes, hours and total.
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].EndlessWaveCount[k]);

                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Endless_PlayTime_S[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Endless_PlayTime_M[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Endless_PlayTime_H[k]);
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].Endless_PlayTime_Total[k]);
            }



            //< [여분의 Data 저장] >
            for (int k = 0; k < GameController.Instance.SaveData[a].TempVariable.Length; ++k)
                InPutByte(bytes, ref idx, GameController.Instance.SaveData[a].TempVariable[k]);
        }

        //< 파일저장 시작 >
        filestream = file.OpenWrite();
        // Writes only the idx bytes actually produced, from the start of the file, not the whole
        // 6144-byte buffer.
        filestream.Write(bytes, 0, idx);

        //< 파일 쓰기 닫음 >
        filestream.Close();
        // Logs the number of bytes written.
        print("파일 저장 성공 = " + idx);
    }

    //-----------------------------------------------------------
    //- ◈ FileLoad - * 파일 로드 *
    //-----------------------------------------------------------
    public void FileLoad()
    {
        // New zero-filled buffer of the same 6144-byte size used when saving.
        byte[] bytes = new byte[SaveFileLength];
        int idx = 0;

        //< 파일 읽음 >
        filestream = file.OpenRead();
        // A single Read call fills the buffer with up to 6144 bytes. If the file holds fewer, the
        // rest of the buffer stays zero, so fields past its end load as 0 or false.
        filestream.Read(bytes, 0, SaveFileLength);

        // idx is the read cursor. Each overload moves it by the same width the matching InPutByte
        // overload wrote, which keeps reading in step with the save layout.
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Option_Eff_Sound);        //0
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Option_BG_Sound);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Option_Vibration);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Option_Control);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Option_Language);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Player_ZEMI_Point);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Player_BuyCash_Result);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Player_ReviewCheck);
        for (int k = 0; k < GameController.Instance.Player_TempVariable.Length; ++k)
            OutPutVariable(bytes, ref idx, ref GameController.Instance.Player_TempVariable[k]);
        for (int k = 0; k < GameController.Instance.TutorialCheck.Length; ++k) OutPutVariable(bytes, ref idx, ref GameController.Instance.TutorialCheck[k]);
        OutPutVariable(bytes, ref idx, ref GameController.Instance.Player_reviewCheck);


        // Slots are read back in index order with the per-slot layout FileSave used.
        for (int a = 0; a < GameController.Instance.SaveData.Length; ++a)
        {
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].EmptyCheck);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Char_Level);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Char_Gold);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Char_EXP);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Char_SkillPoint);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Char_Star);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].PlayTime_S);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].PlayTime_M);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].PlayTime_H);
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].LastClearStage);

            //< [유닛 강화 데이터] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Unit_Level.Length; ++k)
            {
                //유닛 레벨
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Unit_Level[k]);

                //잠금 상태
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Unit_Lock[k]);
            }

            //< [Arale 슬롯 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Chipset_Slot.Length; ++k)
            {
                //[칩세트]
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_Slot[k]);
                // Reads the chipset value, grade and bag-index triple for each index, matching the
                // save order.
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_Grade_Slot[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_BagIndex_Slot[k]);
            }

            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Skill_Slot.Length; ++k)
            {
                //[스킬]
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Skill_Slot[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Skill_Grade_Slot[k]);
            }

            //< [Arale 가방 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Chipset_Bag.Length; ++k)
            {
                //[칩세트]
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_Bag[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_Grade_Bag[k]);
                // The equip flag is read last for each chipset bag entry, matching the save order.
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Chipset_Equip_Bag[k]);
            }

            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Skill_Bag.Length; ++k)
            {
                //[스킬]
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Skill_Bag[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Skill_Grade_Bag[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Skill_Equip_Bag[k]);
            }

            //< [Arale 어빌리티 보유 리스트] >
            for (int k = 0; k < GameController.Instance.SaveData[a].Arale_Ability_Bag.Length; ++k)
            {
                //[어빌리티 업그레이드]
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Ability_Bag[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Arale_Ability_Grade_Bag[k]);
            }

            //< [아이템 인벤토리] >
            for (int k = 0; k < GameController.Instance.SaveData[a].ItemListOrder.Length; ++k)
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].ItemListOrder[k]);

            //< [월드맵 맵 해금 설정] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].WM_Open[k, t]);

            //< [월드맵 시트 해금 설정 완료] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].WM_StageOpen[k, t, q]);

            //< [월드맵 시트 획득 별] >
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].WM_ClearStar[k, t, q]);

            //< [월드맵 스테이지 모드] >
            OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].WM_Mode_Check);

            // Gold flags are read after the mode value, in the same fixed group, map, stage order.
            for (int k = 0; k < 2; ++k)
                for (int t = 0; t < 5; ++t)
                    for (int q = 0; q < 20; ++q)
                        OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].WM_StageGetGoldCheck[k, t, q]);

            //< [업적 저장] >
            for (int k = 0; k < GameController.Instance.SaveData[a].AchieveCheck.Length; ++k)
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].AchieveCheck[k]);
            for (int k = 0; k < GameController.Instance.SaveData[a].AchieveCount.Length; ++k)
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].AchieveCount[k]);


            //< [무한 던전 웨이브] >
            for (int k = 0; k < GameController.Instance.SaveData[a].EndlessWaveCount.Length; ++k)
            {
                // Reads the five endless values for each index in the order they were saved.
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].EndlessWaveCount[k]);

                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Endless_PlayTime_S[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Endless_PlayTime_M[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Endless_PlayTime_H[k]);
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].Endless_PlayTime_Total[k]);
            }



            //< [여분의 Data 로드] >
            for (int k = 0; k < GameController.Instance.SaveData[a].TempVariable.Length; ++k)
                OutPutVariable(bytes, ref idx, ref GameController.Instance.SaveData[a].TempVariable[k]);
        }

        // The stream length is read before Close, because FileStream.Length throws
        // ObjectDisposedException once the stream is closed.
        print("파일 로드 성공 = " + filestream.Length);
        filestream.Close();
    }


    //-----------------------------------------------------------
    //- ◈ InPutByte - * 저장 하기 *
    //-----------------------------------------------------------
    //< 불값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, bool InPutData)
    {
        // BitConverter.GetBytes on a bool gives one byte, 1 for true and 0 for false, so idx moves
        // by 1.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 바이트 값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, byte InPutData)
    {
        // A byte is stored as-is without BitConverter, moving idx by 1.
        OutPutData[OutPutStartIndex] = InPutData;
        OutPutStartIndex += 1;
    }
    //< 숏값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, short InPutData)
    {
        // A short becomes 2 bytes in the machine's byte order; for example, 300 (0x012C) is stored
        // as 2C 01 on a little-endian device.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 인테값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, int InPutData)
    {
        // An int becomes 4 bytes in machine byte order; for example, 450 (0x01C2) is stored as C2
        // 01 00 00 on a little-endian device.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 실수값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, float InPutData)
    {
        // A float becomes its 4-byte IEEE 754 representation in machine byte order.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 롱값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, long InPutData)
    {
        // A long becomes 8 bytes in machine byte order.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 더블값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, double InPutData)
    {
        // A double becomes its 8-byte IEEE 754 representation in machine byte order.
        byte[] tempByte = BitConverter.GetBytes(InPutData);
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);
        OutPutStartIndex += tempByte.Length;
    }
    //< 스트링 값 저장하기 >
    void InPutByte(byte[] OutPutData, ref int OutPutStartIndex, string InPutData)
    {
        //바이트 배열로 변환
        byte[] tempByte = Encoding.UTF8.GetBytes(InPutData);

        //Copy함수를 사용 바이트배열 A를 B로 복사
        Array.Copy(tempByte, 0, OutPutData, OutPutStartIndex, tempByte.Length);

        //저장하고 넘어감
        OutPutStartIndex += tempByte.Length;
    }
    //< 스트링 길이값 저장하기 >
    void InPutStringLength(byte[] OutPutData, ref int OutPutStartIndex, string InPutData)
    {
        //바이트 배열로 변환
        InPutByte(OutPutData, ref OutPutStartIndex, Encoding.UTF8.GetBytes(InPutData).Length);
    }

    //-----------------------------------------------------------
    //- ◈ OutPutVariable - * 로드 하기 *
    //-----------------------------------------------------------
    //< 불 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref bool InPutData)
    {
        //원하는 시작 바이트로부터 불린 값을 추출해 냄
        InPutData = BitConverter.ToBoolean(OutPutData, OutPutStartIndex);
        //바이트 크기만큼 인덱스 증가
        OutPutStartIndex += 1;
    }
    //< 바이트 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref byte InPutData)
    {
        // Reads one raw byte, mirroring the byte writer.
        InPutData = OutPutData[OutPutStartIndex];
        OutPutStartIndex += 1;
    }
    //< 숏 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref short InPutData)
    {
        // Fixed step of 2 matches the 2 bytes the short writer produced; for example, bytes 2C 01
        // read back as 300 on a little-endian device.
        InPutData = BitConverter.ToInt16(OutPutData, OutPutStartIndex);
        OutPutStartIndex += 2;
    }

    //< 인트 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref int InPutData)
    {
        // Fixed step of 4 matches the int writer; for example, C2 01 00 00 reads back as 450 on a
        // little-endian device.
        InPutData = BitConverter.ToInt32(OutPutData, OutPutStartIndex);
        OutPutStartIndex += 4;
    }
    //< 실수 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref float InPutData)
    {
        // Reads 4 bytes as a float, matching the float writer.
        InPutData = BitConverter.ToSingle(OutPutData, OutPutStartIndex);
        OutPutStartIndex += 4;
    }
    //< 롱 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref long InPutData)
    {
        // Reads 8 bytes as a long, matching the long writer.
        InPutData = BitConverter.ToInt64(OutPutData, OutPutStartIndex);
        OutPutStartIndex += 8;
    }
    //< 더블 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, ref double InPutData)
    {
        // Reads 8 bytes as a double, matching the double writer.
        InPutData = BitConverter.ToDouble(OutPutData, OutPutStartIndex);
        OutPutStartIndex += 8;
    }
    //< 문자열 값 로드하기 >
    void OutPutVariable(byte[] OutPutData, ref int OutPutStartIndex, int OutPutDataSize, ref string InPutData)
    {
        // Strings are stored with no terminator, so the caller must supply the UTF-8 byte count;
        // InPutStringLength writes such a count as a 4-byte int. The cursor then moves by that
        // count.
        InPutData = Encoding.UTF8.GetString(OutPutData, OutPutStartIndex, OutPutDataSize);
        OutPutStartIndex += OutPutDataSize;
    }
}
