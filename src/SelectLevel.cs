/*
 * Runs the level-select screen. On start it reads the highest unlocked map from PlayerPrefs, sets
 * the static GameCt unlock flags and button sprites, and refills lives and health when both are
 * used up. Each frame the buttons are redrawn from those flags. Each map handler stores its number
 * in GameCt.level and loads scene 1 only if that map is unlocked, while map 1 always loads and
 * Back loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour
{

    public int level = 0;
    public Image map2;
    public Image map3;
    public Image map4;
    public Image map5;
    public Image map6;

    public Sprite openmap2;
    public Sprite lockmap2;

    public Sprite openmap3;
    public Sprite lockmap3;

    public Sprite openmap4;
    public Sprite lockmap4;

    public Sprite openmap5;
    public Sprite lockmap5;

    public Sprite openmap6;
    public Sprite lockmap6;

    // Use this for initialization
    void Start()
    {
        // SetSetting runs before the first Update, so the flags SetOpenLevel reads already reflect
        // saved progress.
        SetSetting();

        //reset num player 

        if (GameCt.player <= 0 && GameCt.heathplayer <= 0)
        {
            // Refilled only when both lives and health are at or below zero: 3 lives, 5 health,
            // and alive.
            GameCt.player = 3;
            GameCt.heathplayer = 5;
            GameCt.sttplayer = true;
        }




        GameCt.loaded = false;
    }

    // Update is called once per frame
    void Update()
    {
        SetOpenLevel();
    }



    /// <summary>
    /// Map 1 has no unlock flag and always starts. All maps load the same scene index 1 and differ
    /// only by GameCt.level.
    /// </summary>
    public void Map1()
    {
        GameCt.level = 1;
        Application.LoadLevel(1);

    }

    public void Map2()
    {
        // A locked map ignores the press.
        if (GameCt.sttmap2)
        {
            GameCt.level = 2;
            Application.LoadLevel(1);
        }
    }

    public void Map3()
    {
        if (GameCt.sttmap3)
        {
            GameCt.level = 3;
            Application.LoadLevel(1);
        }

    }

    public void Map4()
    {
        if (GameCt.sttmap4)
        {
            GameCt.level = 4;
            Application.LoadLevel(1);
        }
    }

    public void Map5()
    {
        if (GameCt.sttmap5)
        {
            GameCt.level = 5;
            Application.LoadLevel(1);
        }
    }

    public void Map6()
    {
        if (GameCt.sttmap6)
        {
            GameCt.level = 6;
            Application.LoadLevel(1);
        }
    }

    public void Back()
    {
        Application.LoadLevel(0);
    }

    //Hàm mở 
    void SetOpenLevel()
    {
        // Re-applies every sprite each frame from the GameCt flags, so a flag changed elsewhere
        // shows up without reloading.
        if (GameCt.sttmap2)
        {
            map2.sprite = openmap2;
        }
        else
        {
            map2.sprite = lockmap2;
        }

        if (GameCt.sttmap3)
        {
            map3.sprite = openmap3;
        }
        else
        {
            map3.sprite = lockmap3;
        }

        if (GameCt.sttmap4)
        {
            map4.sprite = openmap4;
        }
        else
        {
            map4.sprite = lockmap4;
        }


        if (GameCt.sttmap5)
        {
            map5.sprite = openmap5;
        }
        else
        {
            map5.sprite = lockmap5;
        }

        if (GameCt.sttmap6)
        {
            map6.sprite = openmap6;
        }
        else
        {
            map6.sprite = lockmap6;
        }
    }

    void SetSetting()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing; 0 or any value above 6 matches
        // none of the branches, leaving flags and sprites as they were. Each value n from 1 to 6
        // opens maps 2 through n and locks the rest; for example, 3 opens maps 2 and 3.
        int highestMap = PlayerPrefs.GetInt(GameCt.strMap);
        if (highestMap == 1)
        {
            map2.sprite = lockmap2;
            GameCt.sttmap2 = false;

            map3.sprite = lockmap3;
            GameCt.sttmap3 = false;

            map4.sprite = lockmap4;
            GameCt.sttmap4 = false;

            map5.sprite = lockmap5;
            GameCt.sttmap5 = false;

            map6.sprite = lockmap6;
            GameCt.sttmap6 = false;
        }

        if (highestMap == 2)
        {
            map2.sprite = openmap2;
            GameCt.sttmap2 = true;

            map3.sprite = lockmap3;
            GameCt.sttmap3 = false;

            map4.sprite = lockmap4;
            GameCt.sttmap4 = false;

            map5.sprite = lockmap5;
            GameCt.sttmap5 = false;

            map6.sprite = lockmap6;
            GameCt.sttmap6 = false;
        }

        if (highestMap == 3)
        {
            map2.sprite = openmap2;
            GameCt.sttmap2 = true;

            map3.sprite = openmap3;
            GameCt.sttmap3 = true;

            map4.sprite = lockmap4;
            GameCt.sttmap4 = false;

            map5.sprite = lockmap5;
            GameCt.sttmap5 = false;

            map6.sprite = lockmap6;
            GameCt.sttmap6 = false;
        }

        if (highestMap == 4)
        {
            map2.sprite = openmap2;
            GameCt.sttmap2 = true;

            map3.sprite = openmap3;
            GameCt.sttmap3 = true;

            map4.sprite = openmap4;
            GameCt.sttmap4 = true;

            map5.sprite = lockmap5;
            GameCt.sttmap5 = false;

            map6.sprite = lockmap6;
            GameCt.sttmap6 = false;
        }

        if (highestMap == 5)
        {
            map2.sprite = openmap2;
            GameCt.sttmap2 = true;

            map3.sprite = openmap3;
            GameCt.sttmap3 = true;

            map4.sprite = openmap4;
            GameCt.sttmap4 = true;

            map5.sprite = openmap5;
            GameCt.sttmap5 = true;

            map6.sprite = lockmap6;
            GameCt.sttmap6 = false;
        }

        if (highestMap == 6)
        {
            map2.sprite = openmap2;
            GameCt.sttmap2 = true;

            map3.sprite = openmap3;
            GameCt.sttmap3 = true;

            map4.sprite = openmap4;
            GameCt.sttmap4 = true;

            map5.sprite = openmap5;
            GameCt.sttmap5 = true;

            map6.sprite = openmap6;
            GameCt.sttmap6 = true;
        }


    }
}
