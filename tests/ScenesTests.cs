/*
 * Checks scene behaviour outside the round: the camera's background colour over time, the turning
 * obstacles and their removal at the bottom, the cube scene that splits tapped cubes, and the
 * loading scene's spinner and dots. Turned reads the z angle of a rotation. Cubes and TapSmallest
 * find and tap a smallest cube that the camera ray reaches first, so the split test can walk down
 * through each size in turn.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scenery, turning obstacles, the cube scene and the loading scene.</summary>
public class ScenesTests : Play
{
    /// <summary>Degrees around z.</summary>
    static float Turned(GameObject g) { Quaternion q = g.transform.rotation; return (float)(Math.Atan2(q.z, q.w) * 360 / Math.PI); }

    static Color Background() { return Camera.main.backgroundColor; }

    [Fact]
    public void Camera_colour_arrives_in_a_second_holds_to_the_fifth_then_moves_on_and_the_background_fits_the_view()
    {
        Load("game");
        // The colour changes between frames 31 and 65, holds until frame 300 and has moved again
        // by frame 330.
        string said = Input("wait 31");
        Color half = Background();
        Input("wait 34");
        Color arrived = Background();
        Input("wait 196");

        Assert.NotEqual(half, arrived);
        Assert.Equal(arrived, Background());
        Input("wait 39");
        Assert.Equal(arrived, Background());
        Input("wait 30");
        Assert.NotEqual(arrived, Background());

        // The resolution line is logged twice within the first 31 frames.
        Assert.Equal(2, Count(said, "ResWidth :8ResHeight:12.8"));
        Assert.Equal(1, Named("GameBG").transform.localScale.x, 4);
        Assert.Equal(1.024f, Named("GameBG").transform.localScale.y, 4);
    }

    [Fact]
    public void Obstacles_turn_both_ways_and_leave_with_their_parent_at_the_bottom()
    {
        Load("game");
        Input("wait 61");
        GameObject[] bars = Engine.Objects.Where(g => g.name == "Bar").ToArray();
        // Neighbouring bars turn opposite ways, reaching +100, -100 and +100 degrees after 61
        // frames.
        Assert.Equal(100, Turned(bars[0]), 1);
        Assert.Equal(-100, Turned(bars[1]), 1);
        Assert.Equal(100, Turned(bars[2]), 1);

        Started();
        Input(HoldToScroll + " 200");
        // After 200 held frames the third bar and its parent are gone, while the first bar's
        // parent remains.
        Assert.DoesNotContain(bars[2].transform.parent.gameObject, Engine.Objects);
        Assert.DoesNotContain(bars[2], Engine.Objects);
        Assert.Contains(bars[0].transform.parent.gameObject, Engine.Objects);
        // The play button passed through the bottom trigger on its way out, and stays.
        Assert.Equal(-10, Named("Btn_Play").transform.position.y, 3);
    }

    static GameObject[] Cubes() { return Engine.Objects.Where(g => g.name == "Cube").ToArray(); }

    /// <summary>Taps a point where the camera ray meets one of the smallest cubes first, waiting a frame while none shows.</summary>
    string TapSmallest()
    {
        // Each pass waits one frame through the loop's step, for up to 60 frames, so freshly split
        // pieces can move into view.
        for (int frame = 0; frame < 60; frame++, Input("wait 1"))
        {
            float smallest = Cubes().Min(c => c.transform.localScale.x);
            foreach (GameObject cube in Cubes().Where(c => c.transform.localScale.x == smallest))
                for (int i = 0; i < 5; i++)
                {
                    // Samples the centre and points 0.4 to each side along local x and y, in case
                    // another cube covers the centre.
                    Vector3 p = cube.transform.TransformPoint(new Vector3(i == 1 ? 0.4f : i == 2 ? -0.4f : 0, i == 3 ? 0.4f : i == 4 ? -0.4f : 0, 0));
                    // Maps world to pixels at 128 per unit around the point (400, 640).
                    float x = 400 + p.x * 128, y = 640 + p.y * 128;
                    RaycastHit hit;
                    // The ray must hit this cube first, so a point hidden behind another cube is
                    // skipped.
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(x, y, 0)), out hit, 1000) && hit.transform == cube.transform)
                        return Input(string.Format("tap {0} {1}", x, y));
                }
        }
        // Reached only if 60 frames pass without any sampled point of a smallest cube being hit.
        throw new Exception("no cube can be tapped");
    }

    [Fact]
    public void A_tapped_cube_splits_into_eight_half_pieces_of_one_colour_that_fall_out_of_the_screen()
    {
        Load("cubes");
        GameObject first = Cubes().Single();
        Input("wait 1", "tap 400 640");

        GameObject[] pieces = Cubes();
        Assert.Equal(8, pieces.Length);
        Assert.DoesNotContain(first, pieces);
        // The first cube splits into eight 0.5 pieces of one colour; after 240 frames at least one
        // piece has reached the bottom collider.
        Assert.All(pieces, p => Assert.Equal(0.5f, p.transform.localScale.x));
        Assert.Single(pieces.Select(p => p.GetComponent<Renderer>().material.color).Distinct());
        Assert.Contains("Cube Collided With Bottom Collider", Input("wait 240"));
    }

    [Fact]
    public void Splitting_stops_at_0_05_where_a_tap_only_removes_the_piece()
    {
        Load("cubes");
        Input("wait 1", "tap 400 640");
        foreach (float size in new[] { 0.25f, 0.125f, 0.0625f, 0.03125f })
        {
            int before = Cubes().Length;
            TapSmallest();
            // Each split removes the tapped piece and adds eight of half its size, a net gain of
            // seven.
            Assert.Equal(before + 7, Cubes().Length);
            Assert.Equal(8, Cubes().Count(c => c.transform.localScale.x == size));
        }
        TapSmallest();
        Assert.Equal(7, Cubes().Count(c => c.transform.localScale.x == 0.03125f));
        // Seven pieces remain at each of 0.5, 0.25, 0.125 and 0.0625, and seven at 0.03125 once
        // the last tap removes one: 28 + 7 = 35, the same total as 8*4+7-4.
        Assert.Equal(8 * 4 + 7 - 4, Cubes().Length);
    }

    [Fact]
    public void Loading_dots_cycle_every_half_second_from_the_first_and_the_spinner_turns()
    {
        Load("loading");
        string Text() { return Named("LoadingText").GetComponent<TextMesh>().text; }

        Input("wait 10");
        // At frame 10 the spinner has turned -30 degrees and the background is partly faded in; it
        // is fully opaque by frame 179.
        Assert.Equal(-30, Turned(Named("Spinner")), 2);
        Assert.InRange(Named("Background").GetComponent<Renderer>().material.color.a, 0.2f, 0.5f);
        Input("wait 49");
        // The first dot shows by frame 59, and the text then cycles through one, two and three
        // dots every 30 frames.
        Assert.Equal("Loading.", Text());
        foreach (string text in new[] { "Loading..", "Loading...", "Loading.", "Loading.." })
        {
            Input("wait 30");
            Assert.Equal(text, Text());
        }
        Assert.Equal(1, Named("Background").GetComponent<Renderer>().material.color.a);
    }
}
