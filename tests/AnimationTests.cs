using Infragistics;
using Xunit;

public class AnimationTests
{
    /// <summary>Calls the registered callback when the test says a frame has come.</summary>
    class TestTicks : ITickProvider
    {
        public Action Callback;
        public int Frames;
        public int SetupTicking(Action callback) { Callback = callback; return 7; }
        public void RequestFrame(int id) { Assert.Equal(7, id); Frames++; }
        public void TeardownTicking(int id) { Assert.Equal(7, id); Callback = null; }
    }

    [Fact]
    public void AnimationsRunToTheirEnd()
    {
        var ticks = new TestTicks();
        var manager = new AnimationManager(ticks);
        var seen = new List<(string, double, bool)>();
        Action<double, AnimationState> record = (ratio, state) => seen.Add((state.Key, ratio, state.IsCompleting));
        // A callback may start the next animation under its own key while the manager ticks.
        int chained = 0;
        manager.AddAnimation("now", null, 0, (ratio, state) =>
        {
            record(ratio, state);
            if (chained++ == 0) manager.AddAnimation("now", null, 0, record, r => r);
        }, r => r);
        manager.AddAnimation("later", null, 300, record, r => r * r, 1, 2);

        ticks.Callback();
        Assert.Equal(("now", 1.0, true), seen[0]);
        Thread.Sleep(350);
        ticks.Callback();

        Assert.Equal(("later", 1.0, true), seen.Last());
        Assert.Equal(2, seen.Count(s => s == ("now", 1.0, true)));
        Assert.Null(ticks.Callback);
        Assert.Equal(4, ticks.Frames);
    }

    [Fact]
    public void CancelledAnimationsEndAsTheirBehaviourSays()
    {
        var ticks = new TestTicks();
        var manager = new AnimationManager(ticks);
        var last = new Dictionary<string, double>();
        foreach (var key in new[] { "begin", "end", "keep" })
        {
            manager.AddAnimation(key, null, 1000, (ratio, state) => last[state.Key] = ratio, r => 0.5 + r / 4);
        }

        manager.CancelAnimation("begin", CancelBehavior.ToBeginning);
        manager.CancelAnimation("end", CancelBehavior.ToEnd);
        Assert.NotNull(ticks.Callback);
        manager.CancelAnimation("keep", CancelBehavior.KeepCurrent);

        Assert.Equal(new Dictionary<string, double> { ["begin"] = 0.5, ["end"] = 0.75 }, last);
        Assert.Null(ticks.Callback);
    }
}
