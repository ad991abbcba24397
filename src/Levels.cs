/*
 * Stores media references and fixed 2D positions for other scripts to read. The texture and video
 * clip arrays come from the Unity Inspector. A grid of five positions per row is hard-coded. A
 * separate list of 25 positions is written in code when the component starts. Awake publishes the
 * component through a static reference, and Start then fills the 25-entry list. Nothing in this
 * component reads the arrays back; it only holds them. Across both position sets, x stays within
 * about ±250 and y within about ±150.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Unity component with no per-frame logic. All of its work happens in Awake and Start, so its data
/// is complete only after both callbacks have run on an enabled instance.
/// </summary>
public class Levels : MonoBehaviour
{
    /// <summary>
    /// Set only in Awake and never cleared here. It is null until some Levels instance wakes. If
    /// two instances exist, the one whose Awake runs last replaces the earlier one. After the
    /// object is destroyed the field still refers to it, and Unity's overloaded == then reports it
    /// as null.
    /// </summary>
    public static Levels ins;

    /// <summary>
    /// The Header attribute only adds a label above the following fields in the Inspector and has
    /// no effect at runtime.
    /// </summary>
    [Header("ZDJĘCIA I FILMY")]
    public Texture[] obrazyBonus = new Texture[25];
    /// <summary>
    /// The length in each initializer is only the default used when the component is first added or
    /// reset. Once a scene or prefab saves this field, Unity's serialized length and contents
    /// replace it, so the real lengths are whatever the Inspector holds. Slots never assigned there
    /// stay null.
    /// </summary>
    public Texture[] obrazyGora = new Texture[71];
    public Texture[] obrazyDol = new Texture[71];
    /// <summary>
    /// Same rule as the arrays above: the default length of 100 is replaced by the saved Inspector
    /// length. Nothing here ties an index in this array to an index in any other array.
    /// </summary>
    public Texture[] obrazyFilmuGora = new Texture[100];
    public Texture[] obrazyFilmuDol = new Texture[100];
    /// <summary>
    /// Clips are assigned in the Inspector like the textures. The default length of 100 is only a
    /// starting size, and an unassigned slot is null.
    /// </summary>
    public VideoClip[] filmy= new VideoClip[100];
    /// <summary>
    /// Unity does not serialize multidimensional arrays, so this grid never appears in or is
    /// overwritten by the Inspector. The values written here are the only source, and changing one
    /// means editing this code. It is indexed [row, column] and has 99 rows of exactly five
    /// columns: GetLength(0) is 99 and GetLength(1) is 5. A rectangular initializer needs the same
    /// count in every row, so adding a sixth entry to a single row will not compile. Example:
    /// wektoryOdp[1, 2] is (15.7, 87.3), the third pair in the second row.
    /// </summary>
    public Vector2[,] wektoryOdp = new Vector2[,]
    {
        {new Vector2(-184.0f,-81.3f), new Vector2(58.7f,56.1f), new Vector2(119.9f,-22.6f), new Vector2(176.0f,-107.3f), new Vector2(230.4f,124.8f) },
        {new Vector2(-114.8f,-60.3f), new Vector2(36.3f,4.9f), new Vector2(15.7f,87.3f), new Vector2(176.6f,127.1f), new Vector2(83.9f,-54.9f) },
        {new Vector2(-127.6f,11.3f), new Vector2(-194.6f,57.9f), new Vector2(86.1f,75.9f), new Vector2(117.9f,-62.8f), new Vector2(21.3f,-87.6f) },
        {new Vector2(82.7f,13.6f), new Vector2(-31f,14.7f), new Vector2(39.5f,98.6f), new Vector2(45.2f,-87.8f), new Vector2(0.9f,-121.7f) },
        {new Vector2(-221.2f,-99.3f), new Vector2(225.8f,-25.2f), new Vector2(68.4f,-37.4f), new Vector2(44.3f,61.0f), new Vector2(116.4f,136.5f) },
        {new Vector2(221.4f,-78.5f), new Vector2(-82.1f,-68.5f), new Vector2(9.9f,-63.7f), new Vector2(-201.5f,-4.6f), new Vector2(46.3f,39.7f) },
        {new Vector2(-182.3f,-12.3f), new Vector2(-59.8f,-38.6f), new Vector2(29.5f,-47.7f), new Vector2(93.5f,28.9f), new Vector2(133.6f,118.2f) },
        {new Vector2(-18.5f,20.4f), new Vector2(116.8f,60.2f), new Vector2(-246.9f,-81.0f), new Vector2(-144.6f,134.1f), new Vector2(77.0f,-19.6f) },
        {new Vector2(98.6f,53.4f), new Vector2(-226.5f,-102.4f), new Vector2(-203.7f,13.4f), new Vector2(8.8f,90.7f), new Vector2(171.4f,-78.5f) },
        {new Vector2(146.3f,-113.9f), new Vector2(-231.0f,-98.9f), new Vector2(-181.0f,-88.9f), new Vector2(61.1f,-126.4f), new Vector2(5.4f,-53.7f) },
        {new Vector2(78.1f,-30.7f), new Vector2(-101.6f,-17.2f), new Vector2(89.5f,105.7f), new Vector2(-48.0f,131.8f), new Vector2(-219.7f,50.0f) },
        {new Vector2(-68.5f,53.2f), new Vector2(-158.3f,121.6f), new Vector2(21.3f,20.2f), new Vector2(162.3f,80.6f), new Vector2(116.8f,-16.0f) },
        {new Vector2(170.2f,137.7f), new Vector2(124.5f,58.7f), new Vector2(-0.3f,89.6f), new Vector2(-79.8f,109.9f), new Vector2(-221.7f,-19.5f) },
        {new Vector2(44.0f,-61.4f), new Vector2(141.8f,41.8f), new Vector2(80.4f,110.2f), new Vector2(-81.0f,-92.1f), new Vector2(110.0f,-74.1f) },
        {new Vector2(97.5f,-113.7f), new Vector2(-129.9f,-90.1f), new Vector2(-218.5f,109.1f), new Vector2(48.6f,-7.1f), new Vector2(41.8f,97.5f) },
        {new Vector2(-111.3f,140.0f), new Vector2(148.5f,-37.4f), new Vector2(23.2f,-84.7f), new Vector2(-168.6f,-129.0f), new Vector2(-14.6f,5.7f) },
        {new Vector2(-62.8f,-67.1f), new Vector2(-179.9f,22.7f), new Vector2(192.9f,69.3f), new Vector2(150.9f,-78.7f), new Vector2(11.1f,39.7f) },
        {new Vector2(40.6f,50.0f), new Vector2(-27.6f,-120.7f), new Vector2(127.0f,126.1f), new Vector2(130.4f,36.1f), new Vector2(24.7f,136.1f) },
        {new Vector2(228.2f,112.3f), new Vector2(58.8f,-52.3f), new Vector2(-184.4f,-100.1f), new Vector2(-165.1f,92.0f), new Vector2(121.3f,48.8f) },
        {new Vector2(42.9f,-81.0f), new Vector2(97.5f,-13.7f), new Vector2(-96.9f,48.6f), new Vector2(-70.8f,-58.0f), new Vector2(30.4f,105.4f) },
        {new Vector2(-87.8f,-92.3f), new Vector2(-112.8f,-19.4f), new Vector2(141.8f,-10.3f), new Vector2(142.9f,129.3f), new Vector2(91.8f,62.3f) },
        {new Vector2(60.4f,39.2f), new Vector2(137.0f,20.9f), new Vector2(-66.7f,33.5f), new Vector2(-136.5f,37.0f), new Vector2(-181.2f,-3.1f) },
        {new Vector2(-43.5f,135.2f), new Vector2(-158.3f,61.1f), new Vector2(211.1f,-58.2f), new Vector2(-83.3f,-28.5f), new Vector2(-159.4f,-114.9f) },
        {new Vector2(239.5f,95.2f), new Vector2(163.4f,-114.9f), new Vector2(-40.1f,102.2f), new Vector2(219.1f,12.4f), new Vector2(-242.4f,12.4f) },
        {new Vector2(-185.1f,-27.5f), new Vector2(-131.9f,26.7f), new Vector2(49.5f,-87.0f), new Vector2(31.2f,133.9f), new Vector2(43.2f,38.1f) },
        {new Vector2(-50.3f,30.6f), new Vector2(-125.3f,83.8f), new Vector2(-11.6f,-37.6f), new Vector2(227.0f,48.8f), new Vector2(-218.5f,46.3f) },
        {new Vector2(45.2f,-67.3f), new Vector2(199.8f,-118.3f), new Vector2(16.8f,82.9f), new Vector2(-61.7f,-131.0f), new Vector2(-184.4f,-84.4f) },
        {new Vector2(-105.0f,-72.1f), new Vector2(31.7f,-20.3f), new Vector2(148.5f,-45.5f), new Vector2(-31.7f,120.2f), new Vector2(-189.7f,-64.1f) },
        {new Vector2(-77.6f,53.4f), new Vector2(98.6f,129.5f), new Vector2(83.8f,-25.3f), new Vector2(81.6f,-126.2f), new Vector2(-149.2f,-121.9f) },
        {new Vector2(-19.6f,-25.3f), new Vector2(39.5f,17.9f), new Vector2(73.6f,-67.1f), new Vector2(71.3f,9.0f), new Vector2(30.4f,-56.0f) },
        {new Vector2(-107.3f,18.3f), new Vector2(-224.7f,19.8f), new Vector2(-12.9f,-2.0f), new Vector2(55.3f,36.6f), new Vector2(-170.2f,137.4f) },
        {new Vector2(-66.2f,52.0f), new Vector2(207.7f,28.2f), new Vector2(158.8f,-1.2f), new Vector2(60.0f,10.0f), new Vector2(-195.8f,25.9f) },
        {new Vector2(41.8f,-117.3f), new Vector2(-137.8f,60.2f), new Vector2(-198.1f,29.5f), new Vector2(202.0f,78.4f), new Vector2(-215.1f,-87.8f) },
        {new Vector2(39.2f,9.2f), new Vector2(178.2f,-109.6f), new Vector2(-186.3f,-132.8f), new Vector2(-158.3f,39.2f), new Vector2(182.8f,31.2f) },
        {new Vector2(117.9f,23.8f), new Vector2(-142.4f,23.6f), new Vector2(128.2f,105.7f), new Vector2(46.3f,-58.0f), new Vector2(106.6f,-39.8f) },
        {new Vector2(69.1f,36.1f), new Vector2(-225.3f,12.4f), new Vector2(-154.9f,76.1f), new Vector2(-95.8f,-109.4f), new Vector2(-12.8f,14.7f) },
        {new Vector2(-110.5f,-21.9f), new Vector2(-242.4f,31.8f), new Vector2(-175.3f,-121.7f), new Vector2(4.3f,-129.6f), new Vector2(156.6f,46.3f) },
        {new Vector2(133.8f,55.6f), new Vector2(89.5f,-4.8f), new Vector2(240.7f,-120.5f), new Vector2(23.6f,-91.0f), new Vector2(-99.2f,24.9f) },
        {new Vector2(-23.0f,41.8f), new Vector2(-119.6f,-61.4f), new Vector2(186.1f,-113.7f), new Vector2(60.0f,-75.3f), new Vector2(116.8f,-61.4f) },
        {new Vector2(-240.1f,-59.2f), new Vector2(-102.6f,-126.4f), new Vector2(223.6f,-123.9f), new Vector2(4.3f,-18.4f), new Vector2(213.4f,-17.3f) },
        {new Vector2(-138.2f,-113.3f), new Vector2(159.4f,33.2f), new Vector2(-43.8f,45.0f), new Vector2(40.4f,-3.4f), new Vector2(-103.3f,37.0f) },
        {new Vector2(-194.9f,-95.8f), new Vector2(139.3f,-63.8f), new Vector2(-53.5f,-68.7f), new Vector2(43.8f,-90.4f), new Vector2(168.6f,-135.1f) },
        {new Vector2(115.7f,41.8f), new Vector2(-48.0f,-56.0f), new Vector2(106.6f,-59.2f), new Vector2(205.4f,135.2f), new Vector2(-56.0f,26.1f) },
        {new Vector2(175.9f,61.1f), new Vector2(108.8f,11.3f), new Vector2(-118.5f,-128.7f), new Vector2(40.6f,27.2f), new Vector2(64.5f,-29.8f) },
        {new Vector2(-123.0f,-101.4f), new Vector2(-126.4f,118.2f), new Vector2(164.5f,-3.5f), new Vector2(-239.0f,40.9f), new Vector2(-126.4f,27.2f) },
        {new Vector2(-87.8f,47.5f), new Vector2(212.3f,-79.6f), new Vector2(-223.1f,-44.4f), new Vector2(199.8f,-13.9f), new Vector2(-149.2f,60.2f) },
        {new Vector2(-51.4f,19.3f), new Vector2(197.5f,-8.0f), new Vector2(-158.3f,-17.3f), new Vector2(-141.2f,75.0f), new Vector2(35.0f,14.5f) },
        {new Vector2(-68.5f,-26.4f), new Vector2(70.2f,-74.1f), new Vector2(150.9f,59.0f), new Vector2(-57.1f,49.8f), new Vector2(171.4f,-35.3f) },
        {new Vector2(88.4f,-41.0f), new Vector2(-86.7f,-4.6f), new Vector2(195.2f,-18.4f), new Vector2(19.0f,134.1f), new Vector2(-6.0f,-125.3f) },
        {new Vector2(-11.6f,-88.9f), new Vector2(165.7f,-34.4f), new Vector2(74.7f,-69.6f), new Vector2(-76.4f,32.9f), new Vector2(-194.6f,-66.0f) },
        {new Vector2(157.7f,-20.7f), new Vector2(-140.1f,53.2f), new Vector2(216.8f,48.6f), new Vector2(-88.9f,20.2f), new Vector2(79.3f,53.2f) },
        {new Vector2(-29.8f,-92.3f), new Vector2(-65.1f,87.5f), new Vector2(-217.4f,-10.3f), new Vector2(147.5f,-123.0f), new Vector2(27.0f,44.3f) },
        {new Vector2(-76.4f,39.7f), new Vector2(110.0f,-111.6f), new Vector2(0.9f,-59.4f), new Vector2(-220.8f,-59.2f), new Vector2(-76.4f,-92.3f) },
        {new Vector2(188.6f,-12.3f), new Vector2(-145.1f,121.3f), new Vector2(-50.7f,105.6f), new Vector2(-134.8f,43.5f), new Vector2(64.9f,25.5f) },
        {new Vector2(-78.7f,-112.6f), new Vector2(58.8f,-22.8f), new Vector2(-121.9f,-26.2f), new Vector2(14.5f,48.8f), new Vector2(-69.6f,43.1f) },
        {new Vector2(94.1f,-54.8f), new Vector2(-82.1f,-57.1f), new Vector2(-40.1f,-9.4f), new Vector2(-86.7f,102.0f), new Vector2(-7.1f,-100.1f) },
        {new Vector2(-144.6f,-69.6f), new Vector2(-62.8f,-79.8f), new Vector2(148.6f,65.7f), new Vector2(-49.2f,77.2f), new Vector2(108.8f,-101.2f) },
        {new Vector2(-206.3f,126.2f), new Vector2(85.5f,75.9f), new Vector2(84.4f,-38.6f), new Vector2(221.7f,-131.3f), new Vector2(-97.0f,-127.0f) },
        {new Vector2(62.2f,-51.2f), new Vector2(16.8f,95.4f), new Vector2(-124.2f,85.0f), new Vector2(-51.4f,-49.1f), new Vector2(108.8f,-109.4f) },
        {new Vector2(245.2f,-29.8f), new Vector2(-29.8f,-42.1f), new Vector2(-110.5f,108.9f), new Vector2(-204.9f,-12.8f), new Vector2(-231.0f,113.6f) },
        {new Vector2(-118.7f,-29.8f), new Vector2(-106.8f,34.7f), new Vector2(87.3f,138.5f), new Vector2(28.3f,46.1f), new Vector2(87.8f,-56.9f) },
        {new Vector2(150.9f,-42.3f), new Vector2(71.3f,31.6f), new Vector2(-185.6f,79.3f), new Vector2(6.5f,125.9f), new Vector2(-129.9f,-35.5f) },
        {new Vector2(227.0f,-20.7f), new Vector2(152.0f,-18.4f), new Vector2(-91.2f,14.5f), new Vector2(98.6f,-130.8f), new Vector2(-127.6f,63.6f) },
        {new Vector2(-8.8f,32.1f), new Vector2(-107.3f,-74.4f), new Vector2(54.6f,-26.0f), new Vector2(-163.4f,44.6f), new Vector2(-35.8f,-46.6f) },
        {new Vector2(-156.0f,85.0f), new Vector2(20.2f,138.6f), new Vector2(-189.0f,-119.6f), new Vector2(-37.8f,-8.2f), new Vector2(62.2f,-52.3f) },
        {new Vector2(-167.4f,-0.3f), new Vector2(-99.2f,-39.8f), new Vector2(102.0f,-94.6f), new Vector2(-96.9f,77.2f), new Vector2(162.3f,-26.4f) },
        {new Vector2(-13.9f,-42.1f), new Vector2(-225.3f,102.0f), new Vector2(195.2f,135.2f), new Vector2(98.6f,129.3f), new Vector2(-154.9f,30.4f) },
        {new Vector2(90.6f,123.6f), new Vector2(-0.3f,75.0f), new Vector2(-10.5f,-44.6f), new Vector2(82.7f,-13.9f), new Vector2(-227.6f,-62.6f) },
        {new Vector2(-214.0f,-28.5f), new Vector2(-43.5f,-120.7f), new Vector2(108.8f,-85.3f), new Vector2(-33.2f,42.9f), new Vector2(-61.7f,-21.9f) },
        {new Vector2(-191.2f,-50.1f), new Vector2(2.0f,-84.4f), new Vector2(218.0f,-5.7f), new Vector2(-132.1f,67.9f), new Vector2(-74.2f,-69.4f) },
        {new Vector2(-52.6f,-82.1f), new Vector2(119.1f,-79.8f), new Vector2(-6.0f,121.6f), new Vector2(-118.5f,38.4f), new Vector2(-215.1f,24.9f) },
        {new Vector2(162.3f,91.8f), new Vector2(77.0f,-109.2f), new Vector2(-211.7f,-20.7f), new Vector2(170.2f,-46.7f), new Vector2(-218.5f,51.1f) },
        {new Vector2(-109.0f,-12.3f), new Vector2(-36.9f,-7.7f), new Vector2(133.1f,25.2f), new Vector2(74.1f,9.5f), new Vector2(-153.1f,29.8f) },
        {new Vector2(222.5f,-117.3f), new Vector2(127.0f,3.4f), new Vector2(-184.4f,-125.3f), new Vector2(-3.7f,36.1f), new Vector2(-93.5f,16.8f) },
        {new Vector2(88.4f,-55.8f), new Vector2(-184.4f,-121.7f), new Vector2(2.0f,-81.9f), new Vector2(195.2f,45.2f), new Vector2(-34.4f,63.6f) },
        {new Vector2(-11.1f,46.9f), new Vector2(72.9f,12.9f), new Vector2(134.8f,103.3f), new Vector2(-20.9f,-29.4f), new Vector2(112.5f,-62.9f) },
        {new Vector2(-34.4f,-69.4f), new Vector2(66.8f,133.9f), new Vector2(147.5f,-96.9f), new Vector2(79.3f,-51.4f), new Vector2(-31.0f,4.3f) },
        {new Vector2(97.5f,-79.6f), new Vector2(16.8f,-97.8f), new Vector2(-220.8f,-69.4f), new Vector2(-63.9f,-30.9f), new Vector2(-164.0f,105.7f) },
        {new Vector2(153.7f,-82.4f), new Vector2(-27.2f,109.9f), new Vector2(-42.7f,1.5f), new Vector2(81.6f,4.6f), new Vector2(68.4f,106.8f) },
        {new Vector2(-12.8f,-88.9f), new Vector2(55.4f,-78.7f), new Vector2(-93.5f,86.3f), new Vector2(-159.4f,-86.4f), new Vector2(171.3f,-21.9f) },
        {new Vector2(123.6f,-25.3f), new Vector2(189.5f,102.2f), new Vector2(-233.3f,101.1f), new Vector2(133.8f,-111.4f), new Vector2(48.6f,-103.5f) },
        {new Vector2(63.4f,55.6f), new Vector2(-43.5f,122.7f), new Vector2(-93.5f,35.0f), new Vector2(-191.2f,-29.6f), new Vector2(179.3f,22.5f) },
        {new Vector2(4.3f,111.4f), new Vector2(-16.3f,-77.5f), new Vector2(63.3f,-71.0f), new Vector2(-100.4f,-85.8f), new Vector2(75.9f,2.3f) },
        {new Vector2(230.5f,81.8f), new Vector2(-207.1f,-63.7f), new Vector2(74.7f,-1.4f), new Vector2(67.9f,-71.9f), new Vector2(-112.8f,37.5f) },
        {new Vector2(63.3f,2.3f), new Vector2(35.2f,53.0f), new Vector2(-228.6f,-36.6f), new Vector2(-99.9f,-60.3f), new Vector2(-117.6f,-135.1f) },
        {new Vector2(-50.3f,6.6f), new Vector2(-186.7f,-71.9f), new Vector2(47.5f,27.2f), new Vector2(140.7f,-97.8f), new Vector2(72.5f,65.7f) },
        {new Vector2(40.6f,-10.5f), new Vector2(-53.7f,98.8f), new Vector2(-166.2f,-128.5f), new Vector2(69.1f,121.6f), new Vector2(-192.4f,4.3f) },
        {new Vector2(180.0f,-38.9f), new Vector2(93.0f,-34.3f), new Vector2(56.4f,-62.9f), new Vector2(-62.1f,-63.8f), new Vector2(-188.6f,10.3f) },
        {new Vector2(-99.9f,-18.0f), new Vector2(122.8f,-18.3f), new Vector2(149.1f,135.1f), new Vector2(-79.3f,79.3f), new Vector2(203.4f,-125.6f) },
        {new Vector2(34.6f,16.0f), new Vector2(89.0f,-54.6f), new Vector2(19.1f,-110.7f), new Vector2(59.2f,138.8f), new Vector2(-150.3f,110.2f) },
        {new Vector2(54.3f,56.6f), new Vector2(-16.2f,130.5f), new Vector2(183.9f,53.4f), new Vector2(53.1f,-37.6f), new Vector2(44.0f,-112.8f) },
        {new Vector2(-4.3f,113.3f), new Vector2(72.9f,25.5f), new Vector2(201.1f,90.7f), new Vector2(-181.2f,-68.4f), new Vector2(-111.9f,20.6f) },
        {new Vector2(96.3f,60.0f), new Vector2(88.4f,-66.2f), new Vector2(-88.9f,29.3f), new Vector2(-124.2f,46.5f), new Vector2(-46.9f,-68.5f) },
        {new Vector2(-59.4f,42.0f), new Vector2(230.5f,-57.1f), new Vector2(131.6f,48.6f), new Vector2(-95.8f,-95.5f), new Vector2(218.0f,-128.7f) },
        {new Vector2(-82.1f,80.1f), new Vector2(-55.3f,-68.4f), new Vector2(142.2f,81.3f), new Vector2(215.5f,-19.5f), new Vector2(-3.7f,53.0f) },
        {new Vector2(-9.4f,114.7f), new Vector2(61.1f,45.2f), new Vector2(-232.2f,-11.4f), new Vector2(137.3f,-58.0f), new Vector2(-74.2f,-41.0f) },
        {new Vector2(220.2f,-18.4f), new Vector2(-170.8f,-17.3f), new Vector2(-56.0f,-77.6f), new Vector2(196.4f,104.5f), new Vector2(112.2f,-37.6f) },
        {new Vector2(121.3f,-1.2f), new Vector2(85.0f,107.7f), new Vector2(227.0f,41.8f), new Vector2(155.4f,-84.2f), new Vector2(-85.5f,-37.6f) },
        {new Vector2(40.6f,11.1f), new Vector2(49.7f,-63.9f), new Vector2(125.9f,63.6f), new Vector2(-119.6f,77.0f), new Vector2(-48.0f,47.7f) },
        {new Vector2(21.3f,-82.1f), new Vector2(219.1f,-64.8f), new Vector2(-51.4f,123.6f), new Vector2(69.1f,-22.8f), new Vector2(-10.5f,11.3f) },

    };
    /// <summary>
    /// Serialized like the texture arrays, but Start overwrites indices 0 to 24 whatever the
    /// Inspector holds. If a saved length is larger, entries from 25 on keep their Inspector
    /// values. If it is smaller than 25, WypelnijWektorOdpBonus throws when it reaches the first
    /// missing index. Before Start runs, the entries are whatever was serialized, or zero vectors
    /// for a fresh array.
    /// </summary>
    public Vector2[] wektoryOdpBonus = new Vector2[25];

    /// <summary>
    /// Awake runs on every active object in a loaded scene before any Start, so the assignment
    /// below is visible to every other component's Start. Another component reading Levels.ins in
    /// its own Awake may still find null, because Awake order between components is not fixed
    /// unless a script execution order is set.
    /// </summary>
    private void Awake()
    {
        // Plain assignment with no check for an existing instance, so the most recent Awake always
        // wins.
        ins = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Filling the list in Start rather than Awake means code that reads wektoryOdpBonus during
        // its own Awake sees the pre-Start values. A Start on another component that Unity happens
        // to run earlier sees them too. Start is skipped while the component is disabled, so a
        // disabled Levels never fills the list.
        WypelnijWektorOdpBonus();
    }

    /// <summary>
    /// Writes 25 constant positions into wektoryOdpBonus by index, in five groups of five,
    /// replacing anything serialized in slots 0 to 24. Start is its only caller here. Calling it
    /// again rewrites the same values and does no harm. It does not resize the array; it only
    /// assumes the array holds at least 25 slots.
    /// </summary>
    void WypelnijWektorOdpBonus()
    {
        // Writes run in index order, so a short array fails part way. With a saved length of 10,
        // slots 0 to 9 are written and the write to index 10 throws IndexOutOfRangeException, so
        // Start stops and slots beyond that are never set.
        wektoryOdpBonus[0] = new Vector2(-142.3f, -0.5f);
        wektoryOdpBonus[1] = new Vector2(-110.2f, -149.3f);
        wektoryOdpBonus[2] = new Vector2(10.0f, 59.0f);
        wektoryOdpBonus[3] = new Vector2(-146.9f, 139.1f);
        wektoryOdpBonus[4] = new Vector2(162.2f, 116.2f);

        // Indices 5 to 9. Entries 5 and 7 share y = -87.6 but differ in x (111.1 and 119.0), so
        // matching an entry by one coordinate alone is not enough to tell them apart.
        wektoryOdpBonus[5] = new Vector2(111.1f, -87.6f);
        wektoryOdpBonus[6] = new Vector2(114.5f, -4.7f);
        wektoryOdpBonus[7] = new Vector2(119.0f, -87.6f);
        wektoryOdpBonus[8] = new Vector2(-114.0f, -38.8f);
        wektoryOdpBonus[9] = new Vector2(-209.5f, 147.6f);

        // Indices 10 to 14, each a separate Vector2 struct value stored directly in the array
        // slot.
        wektoryOdpBonus[10] = new Vector2(136.1f, 19.2f);
        wektoryOdpBonus[11] = new Vector2(174.7f, -97.9f);
        wektoryOdpBonus[12] = new Vector2(-91.3f, -64.9f);
        wektoryOdpBonus[13] = new Vector2(-125.4f, -6.9f);
        wektoryOdpBonus[14] = new Vector2(198.6f, 89.7f);

        // Indices 15 to 19. Entry 15 shares x = -91.3 with entry 12, again distinct only by y
        // (-22.9 against -64.9).
        wektoryOdpBonus[15] = new Vector2(-91.3f, -22.9f);
        wektoryOdpBonus[16] = new Vector2(74.7f, -60.4f);
        wektoryOdpBonus[17] = new Vector2(222.4f, 51.0f);
        wektoryOdpBonus[18] = new Vector2(207.7f, -116.1f);
        wektoryOdpBonus[19] = new Vector2(234.9f, -49.0f);

        // Final group, indices 20 to 24. Index 24 is the last slot the default length of 25
        // allows. Adding a 26th position needs a longer array in both the field initializer and
        // any length already saved in the Inspector, or the new write throws.
        wektoryOdpBonus[20] = new Vector2(109.9f, -137.7f);
        wektoryOdpBonus[21] = new Vector2(-140.1f, 71.5f);
        wektoryOdpBonus[22] = new Vector2(-232.2f, -9.2f);
        wektoryOdpBonus[23] = new Vector2(164.5f, -62.6f);
        // Last write. After it, slots 0 to 24 hold exactly the constants above, no matter what the
        // array held before Start.
        wektoryOdpBonus[24] = new Vector2(77.0f, -100.1f);
    }
}
