/*
 * Builds a row of enemy icons for a screenshot view from the global list of hit items, then picks
 * a layout for that row from the screen's aspect ratio and the number of icons. Start loads the
 * sprite table and passes each list entry, in order, to Add_Enemy_Icon. Only after every icon
 * exists does it size the holder and attach one layout group to it. Add_Enemy_Icon merges runs of
 * equal neighbouring values into a single icon with its child object shown, and calls
 * Add_New_Icon, which maps a value to a sprite and clones the prefab under the holder. The two
 * methods share state through previous_unit_value, previous_gameobject and two counters, so items
 * must be fed strictly in list order.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screenshot_Script : MonoBehaviour 
{
    /// <summary>
    /// Start refills this with 53 sprites loaded from Resources, so any array assigned in the
    /// Inspector is replaced. Add_New_Icon reads it with indices in the range 0 to 52.
    /// </summary>
    public Sprite[] enemy_icons;
    /// <summary>
    /// Parent of every cloned icon. Start resizes its RectTransform and adds the chosen layout
    /// group to its GameObject, so it must carry a RectTransform.
    /// </summary>
    public Transform icons_holder;
    /// <summary>
    /// Cloned once per new icon. It must carry an Image, which receives the sprite, and a Child
    /// component whose child field points at the object toggled for repeated values.
    /// </summary>
    public GameObject screenshot_enemy_icon_fab;
    /// <summary>
    /// Uniform local scale given to each icon. It is zero until Start sets it to 4, which happens
    /// before any icon is created.
    /// </summary>
    private float icon_size;
    /// <summary>
    /// Value of the last item handled. Starting at -1 makes the first item always create a new
    /// icon, as long as no item equals -1.
    /// </summary>
    private int previous_unit_value = -1;
    /// <summary>
    /// Length of the current run of equal neighbouring items. It is reset to 1 when a new icon
    /// starts and raised by one for each repeat, so items 4, 4, 4 leave it at 3.
    /// </summary>
    private int previous_number_collector = 1;
    /// <summary>
    /// Row capacity used for the layout choice. Start overwrites this initial value with 11 or 8,
    /// depending on aspect ratio, before it is compared.
    /// </summary>
    private int how_many_to_stack_before_change_sorter = 11;
    /// <summary>
    /// Start creates only one of these two layout groups; the other stays null.
    /// </summary>
    private HorizontalLayoutGroup horizontal_holder;
    private GridLayoutGroup grid_holder;
    /// <summary>
    /// Most recently created icon. A repeat changes this object instead of creating a new one.
    /// </summary>
    private GameObject previous_gameobject;
    public Image overlay;
    public Image screenshot_overlay;
    /// <summary>
    /// Number of icons actually created, which is the number of runs. Items 1, 1, 2, 1 give three
    /// icons and a count of 3, because only neighbouring equal values merge.
    /// </summary>
    private int actual_icons_added_num_ignoring_combos;
    public Text screenshot_txt;
    public Color[] txt_outline_colors_for_levels;
    
	/// <summary>
	/// Runs once when the component starts. GameInfoController.control, its list_of_hit_items and
	/// its cameramain must already be set by then.
	/// </summary>
	private void Start () 
    {
        // Files icon1 to icon53 go to indices 0 to 52. Resources.Load returns null for a path it
        // cannot find, which would leave that slot empty.
        enemy_icons = new Sprite[53];
        enemy_icons[0] = Resources.Load<Sprite>("screenshot_enemy_icons/icon1");
        enemy_icons[1] = Resources.Load<Sprite>("screenshot_enemy_icons/icon2");
        enemy_icons[2] = Resources.Load<Sprite>("screenshot_enemy_icons/icon3");
        enemy_icons[3] = Resources.Load<Sprite>("screenshot_enemy_icons/icon4");
        enemy_icons[4] = Resources.Load<Sprite>("screenshot_enemy_icons/icon5");
        enemy_icons[5] = Resources.Load<Sprite>("screenshot_enemy_icons/icon6");
        enemy_icons[6] = Resources.Load<Sprite>("screenshot_enemy_icons/icon7");
        enemy_icons[7] = Resources.Load<Sprite>("screenshot_enemy_icons/icon8");
        enemy_icons[8] = Resources.Load<Sprite>("screenshot_enemy_icons/icon9");
        enemy_icons[9] = Resources.Load<Sprite>("screenshot_enemy_icons/icon10");
        enemy_icons[10] = Resources.Load<Sprite>("screenshot_enemy_icons/icon11");
        enemy_icons[11] = Resources.Load<Sprite>("screenshot_enemy_icons/icon12");
        enemy_icons[12] = Resources.Load<Sprite>("screenshot_enemy_icons/icon13");
        enemy_icons[13] = Resources.Load<Sprite>("screenshot_enemy_icons/icon14");
        enemy_icons[14] = Resources.Load<Sprite>("screenshot_enemy_icons/icon15");
        enemy_icons[15] = Resources.Load<Sprite>("screenshot_enemy_icons/icon16");
        enemy_icons[16] = Resources.Load<Sprite>("screenshot_enemy_icons/icon17");
        enemy_icons[17] = Resources.Load<Sprite>("screenshot_enemy_icons/icon18");
        enemy_icons[18] = Resources.Load<Sprite>("screenshot_enemy_icons/icon19");
        enemy_icons[19] = Resources.Load<Sprite>("screenshot_enemy_icons/icon20");
        enemy_icons[20] = Resources.Load<Sprite>("screenshot_enemy_icons/icon21");
        enemy_icons[21] = Resources.Load<Sprite>("screenshot_enemy_icons/icon22");
        enemy_icons[22] = Resources.Load<Sprite>("screenshot_enemy_icons/icon23");
        enemy_icons[23] = Resources.Load<Sprite>("screenshot_enemy_icons/icon24");
        enemy_icons[24] = Resources.Load<Sprite>("screenshot_enemy_icons/icon25");
        enemy_icons[25] = Resources.Load<Sprite>("screenshot_enemy_icons/icon26");
        enemy_icons[26] = Resources.Load<Sprite>("screenshot_enemy_icons/icon27");
        enemy_icons[27] = Resources.Load<Sprite>("screenshot_enemy_icons/icon28");
        enemy_icons[28] = Resources.Load<Sprite>("screenshot_enemy_icons/icon29");
        enemy_icons[29] = Resources.Load<Sprite>("screenshot_enemy_icons/icon30");
        enemy_icons[30] = Resources.Load<Sprite>("screenshot_enemy_icons/icon31");
        enemy_icons[31] = Resources.Load<Sprite>("screenshot_enemy_icons/icon32");
        enemy_icons[32] = Resources.Load<Sprite>("screenshot_enemy_icons/icon33");
        enemy_icons[33] = Resources.Load<Sprite>("screenshot_enemy_icons/icon34");
        enemy_icons[34] = Resources.Load<Sprite>("screenshot_enemy_icons/icon35");
        enemy_icons[35] = Resources.Load<Sprite>("screenshot_enemy_icons/icon36");
        enemy_icons[36] = Resources.Load<Sprite>("screenshot_enemy_icons/icon37");
        enemy_icons[37] = Resources.Load<Sprite>("screenshot_enemy_icons/icon38");
        enemy_icons[38] = Resources.Load<Sprite>("screenshot_enemy_icons/icon39");
        enemy_icons[39] = Resources.Load<Sprite>("screenshot_enemy_icons/icon40");
        enemy_icons[40] = Resources.Load<Sprite>("screenshot_enemy_icons/icon41");
        enemy_icons[41] = Resources.Load<Sprite>("screenshot_enemy_icons/icon42");
        enemy_icons[42] = Resources.Load<Sprite>("screenshot_enemy_icons/icon43");
        enemy_icons[43] = Resources.Load<Sprite>("screenshot_enemy_icons/icon44");
        enemy_icons[44] = Resources.Load<Sprite>("screenshot_enemy_icons/icon45");
        enemy_icons[45] = Resources.Load<Sprite>("screenshot_enemy_icons/icon46");
        enemy_icons[46] = Resources.Load<Sprite>("screenshot_enemy_icons/icon47");
        enemy_icons[47] = Resources.Load<Sprite>("screenshot_enemy_icons/icon48");
        enemy_icons[48] = Resources.Load<Sprite>("screenshot_enemy_icons/icon49");
        enemy_icons[49] = Resources.Load<Sprite>("screenshot_enemy_icons/icon50");
        enemy_icons[50] = Resources.Load<Sprite>("screenshot_enemy_icons/icon51");
        enemy_icons[51] = Resources.Load<Sprite>("screenshot_enemy_icons/icon52");
        enemy_icons[52] = Resources.Load<Sprite>("screenshot_enemy_icons/icon53");

        // Set before the loop because Add_New_Icon multiplies Vector3.one by it. Left at 0, every
        // icon would be created at zero scale.
        icon_size = 4;

        // Items are processed in list order, which matters because merging only compares each item
        // with the one just before it. An empty list creates no icons and leaves the count at 0,
        // which selects the grid layout.
        for (int i = 0; i < GameInfoController.control.list_of_hit_items.Count; i++)
        {
            Add_Enemy_Icon(GameInfoController.control.list_of_hit_items[i]);
        }

        // Compares the main camera's width-to-height ratio. 16:9 is about 1.78 and takes this
        // branch (width 620, capacity 11). 3:2 is exactly 1.5 and takes the next branch (width
        // 450, capacity 8). 4:3 is about 1.33 and falls to the last branch (width 420, capacity
        // 8).
        if (GameInfoController.control.cameramain.aspect >= 1.7)
        {
            // Only the holder's width varies between branches; its height is 52.33 in all three.
            icons_holder.GetComponent<RectTransform>().sizeDelta = new Vector2(620, 52.33f);
            how_many_to_stack_before_change_sorter = 11;
        }
        else if (GameInfoController.control.cameramain.aspect >= 1.5)
        {
            icons_holder.GetComponent<RectTransform>().sizeDelta = new Vector2(450, 52.33f);
            how_many_to_stack_before_change_sorter = 8;
        }
        else
        {
            // Every ratio below 1.5 lands here, including portrait screens whose ratio is under 1.
            icons_holder.GetComponent<RectTransform>().sizeDelta = new Vector2(420, 52.33f);
            how_many_to_stack_before_change_sorter = 8;
        }

        //if there are more icons than fit in a row then stack them horizontally else switch to grid sorter
        if (actual_icons_added_num_ignoring_combos > how_many_to_stack_before_change_sorter)
        {
            // Taken when the number of created icons is strictly greater than the capacity, for
            // example 12 icons against 11. The group is added after all icons exist, so it places
            // them on its next layout pass rather than as each one is created.
            horizontal_holder = icons_holder.gameObject.AddComponent<HorizontalLayoutGroup>();
            // Uneven padding with middle alignment puts the row's centre 5 units above the
            // holder's middle. The usable band runs from 15 to 27.33 below the top, so its centre
            // sits at 21.165, against 26.165 for the 52.33-high holder.
            horizontal_holder.padding.top = 15;
            horizontal_holder.padding.bottom = 25;
            // Negative spacing makes each icon overlap its neighbour by 37.39 units, so a long run
            // squeezes into the fixed holder width instead of spilling past it.
            horizontal_holder.spacing = -37.39f;
            // Keeps a row that is narrower than the holder centred horizontally.
            horizontal_holder.childAlignment = TextAnchor.MiddleCenter;
        }
        else
        {
            // Taken when the count is at most the capacity. The capacity is never above 11 and the
            // grid has 11 columns, so every icon fits in the first row.
            grid_holder = icons_holder.gameObject.AddComponent<GridLayoutGroup>();
            // Cells are 38.05 wide with 18.43 horizontal spacing. A full row of 11 spans 11 ×
            // 38.05 + 10 × 18.43 = 602.85, inside the 620 width, and 8 cells span 433.41, inside
            // 450.
            grid_holder.cellSize = new Vector2(38.05f, 13.77f);
            grid_holder.spacing = new Vector2(18.43f, 36);
            grid_holder.startCorner = GridLayoutGroup.Corner.UpperLeft;
            grid_holder.startAxis = GridLayoutGroup.Axis.Horizontal;
            grid_holder.childAlignment = TextAnchor.MiddleCenter;
            // The column count stays at 11 whatever the aspect ratio. Filling starts at the upper
            // left and runs across before going down.
            grid_holder.constraint = GridLayoutGroup.Constraint.FixedColumnCount;
            grid_holder.constraintCount = 11;
        }
    }

    /// <summary>
    /// Handles one hit item. A value equal to the previous item extends the current run on the
    /// existing icon, and any other value starts a new icon. Callers must pass items in order,
    /// since only previous_unit_value is compared.
    /// </summary>
    private void Add_Enemy_Icon(int which)
    {
        // Writes each raw item value to the Unity console.
        Debug.Log(which);
        // Passed by ref to Add_New_Icon, which assigns it only for values it recognises. Any other
        // value leaves it null, and no object is created.
        GameObject temp_icon = null;
        if (previous_unit_value == which)
        {
            // Handles a run whose first item produced no object, so previous_gameobject is null.
            // Creating one here gives the repeat an icon to change. This path does not add to
            // actual_icons_added_num_ignoring_combos.
            if (previous_gameobject == null)
            {
                Add_New_Icon(which, ref temp_icon);
                previous_gameobject = temp_icon;
            }
            // Counts the repeat against the same icon object, so a run of any length is still one
            // icon.
            previous_number_collector++;
            // Shows the object referenced by the prefab's Child component. It is hidden when an
            // icon is created, so it ends up visible exactly on icons that stand for two or more
            // items.
            previous_gameobject.GetComponent<Child>().child.gameObject.SetActive(true);
            // Turning the parent off and back on in the same frame makes Unity call OnDisable and
            // then OnEnable on it and its components, re-running any setup done on enable. The
            // final state is active.
            previous_gameobject.GetComponent<Child>().child.transform.parent.gameObject.SetActive(false);
            previous_gameobject.GetComponent<Child>().child.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            // Starts a new run: a new icon always begins with its child hidden, the run length at
            // 1 and previous_unit_value set to this item.
            Add_New_Icon(which, ref temp_icon); previous_gameobject = temp_icon;
            previous_number_collector = 1;
            // Updated only in this branch; in the repeat branch it already equals which.
            previous_unit_value = which;
            previous_gameobject.GetComponent<Child>().child.gameObject.SetActive(false);
            // Incremented only here, so repeats never raise the figure that Start compares with
            // the row capacity.
            actual_icons_added_num_ignoring_combos++;
        }
    }

    /// <summary>
    /// Maps an item value to a sprite index through a fixed chain of comparisons. On a match, it
    /// clones the prefab under icons_holder with that sprite. Every branch runs the same five steps
    /// and differs only in the value tested and the index used. Values with no branch create
    /// nothing, such as 0, 3, 5, 7, 13, 27, 29 to 33, negatives or anything above 62.
    /// </summary>
    private void Add_New_Icon(int which, ref GameObject icon)
    {
        if (which == 1)
        {
            // Clones at the world origin with no rotation. Vector2.zero converts implicitly to a
            // Vector3 with z equal to 0.
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            // SetParent with its default argument keeps the world position, so the icon's local
            // position becomes the origin expressed in the holder's space. The layout group added
            // in Start later moves it within the holder.
            icon.transform.SetParent(icons_holder.transform);
            // Value 1 uses index 0. After the first two branches the values no longer rise with
            // the index, so the index cannot be worked out from the value, and this chain must be
            // kept in step with the icon files.
            icon.GetComponent<Image>().sprite = enemy_icons[0];
            // Scale 4 on each axis, set after parenting so it is relative to the holder. Parenting
            // itself would otherwise have adjusted the scale to keep the world size.
            icon.transform.localScale = Vector3.one * icon_size;
            // Keeps the current x and y but sets local z to 5425 in the holder's space.
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 2)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 2 uses index 1, the last point where value and index keep step.
            icon.GetComponent<Image>().sprite = enemy_icons[1];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 28)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 28 takes index 2, between the branches for 2 and 12. The chain is ordered by
            // sprite index, not by item value.
            icon.GetComponent<Image>().sprite = enemy_icons[2];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 12)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 12 takes index 3, while values 4, 6, 8 and 9 follow at indices 4 to 7.
            icon.GetComponent<Image>().sprite = enemy_icons[3];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 4)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[4];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 6)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[5];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 8)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[6];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 9)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[7];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 11)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 11 takes index 8. The next run, values 14 through 24, maps to which minus 5,
            // from 14 to 9 up to 24 to 19.
            icon.GetComponent<Image>().sprite = enemy_icons[8];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 14)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[9];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 15)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[10];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 16)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[11];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 17)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[12];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 18)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[13];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 19)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 19 takes index 14, five below the value like the rest of the 14 to 24 run.
            icon.GetComponent<Image>().sprite = enemy_icons[14];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 20)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[15];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 21)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[16];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 22)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[17];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 23)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[18];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 24)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 24 closes the minus-5 run at index 19.
            icon.GetComponent<Image>().sprite = enemy_icons[19];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 10)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 10 sits out of numeric order at index 20, after 24 and before 25.
            icon.GetComponent<Image>().sprite = enemy_icons[20];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 25)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Values 25 and 26 take which minus 4, so 25 gives index 21 and 26 gives index 22.
            icon.GetComponent<Image>().sprite = enemy_icons[21];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 26)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[22];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 34)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 34 takes index 23. Values 34 through 53 map to which minus 11, ending with 53
            // at index 42.
            icon.GetComponent<Image>().sprite = enemy_icons[23];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 35)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[24];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 36)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[25];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 37)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[26];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 38)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[27];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 39)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[28];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 40)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[29];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 41)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 41 takes index 30, eleven below the value like the rest of the 34 to 53 run.
            icon.GetComponent<Image>().sprite = enemy_icons[30];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 42)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[31];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 43)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[32];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 44)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[33];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 45)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[34];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 46)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[35];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 47)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[36];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 48)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[37];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 49)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[38];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 50)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[39];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 51)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[40];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 52)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[41];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 53)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 53 takes index 42, the last of the minus-11 run.
            icon.GetComponent<Image>().sprite = enemy_icons[42];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 54)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Values 54 through 62 map to which minus 10, from 54 at index 44 up to 62 at index
            // 52.
            icon.GetComponent<Image>().sprite = enemy_icons[44];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 55)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[45];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 56)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[46];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 57)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[47];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 58)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[48];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 59)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[49];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 60)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 60 takes index 50, ten below the value.
            icon.GetComponent<Image>().sprite = enemy_icons[50];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 61)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            icon.GetComponent<Image>().sprite = enemy_icons[51];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }
        else if (which == 62)
        {
            icon = Instantiate(screenshot_enemy_icon_fab, Vector2.zero, Quaternion.identity) as GameObject;
            icon.transform.SetParent(icons_holder.transform);
            // Value 62 takes index 52, the final slot of the 53-entry array filled in Start.
            icon.GetComponent<Image>().sprite = enemy_icons[52];
            icon.transform.localScale = Vector3.one * icon_size;
            icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, icon.transform.localPosition.y, 5425);
        }

        // Stores the result in previous_gameobject, or null when no branch matched. Add_Enemy_Icon
        // assigns the same value again after the call returns.
        previous_gameobject = icon;
    }
}
