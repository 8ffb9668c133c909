// Hit ids of list_of_hit_items that have no number written at the caller; Screenshot_Script shows
// 58 and 59 (icons 49 and 50), the two free ids just before the space monster's 60 (enemy_38).
public static class enemy_objects_ids
{
    public const int snowman = 58;
    public const int skeleton = 59;
}
