/*
 * Drives a fresh Scene through text commands and checks the summary lines Run returns; xUnit
 * builds a new class instance, and so a new scene, for each test.
 */
using System.Linq;
using Xunit;

// One class: the scene is global.
public class SceneTests {
    readonly Scene scene = new Scene();

    /// <summary>
    /// Runs the commands in order as frames and keeps only the last summary.
    /// </summary>
    string Run(params string[] commands) => commands.Aggregate("", (shown, command) => scene.Run(command));

    [Fact]
    public void RedShirtsDieUntilThePitIsFullThenCrossAlive() {
        // The block's own collider enters first, and the first real fall must still show Body1.
        scene.Pit.OnTriggerEnter(scene.Pit.Block);
        Assert.StartsWith("pit Body1, block True, shirt (-4, -3, 0)", Run("fall"));
        Assert.StartsWith("pit Body2, block False, shirt (-4, -3, 0)", Run("fall"));
        Assert.StartsWith("pit Body2, block False, shirt (4, 0, 0)", Run("fall"));
    }

    [Fact]
    public void PressThenReleaseShowsTheFacingBeamForAQuarterSecond() {
        Assert.Contains("beam none", Run("face Left", "release"));
        Assert.Contains("beam Left", Run("press", "release", "wait 0.2"));
        Assert.Contains("beam Left", Run("press", "release", "select shirt"));
        Assert.Contains("beam none", Run("wait 0.2", "press", "release"));
    }

    [Fact]
    public void OnlyABeamAtTheTargetSwapsTheDoors() {
        const string before = "target False, doors Open/False Closed/True";
        // Beams facing Right, toward the pit, and Down leave the target and doors unchanged.
        Assert.EndsWith(before, Run("face Right", "press", "release", "face Down", "press", "release"));
        Assert.EndsWith("target True, doors Closed/True Open/False", Run("face Up", "press", "release"));
        Assert.EndsWith(before, Run("press", "release"));
    }
}
