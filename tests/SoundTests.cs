/*
 * Checks the sound controller. When a scene starts, it plays that scene's track on a loop at half
 * volume. Playing an effect leaves the music alone. After another scene loads, the first
 * controller is still the only one and it switches to that scene's track.
 */
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void SceneStartPlaysItsTrackAndTheFirstSoundObjectStaysInCharge()
    {
        SoundCotroller first = Sound();
        Add<Book>("Book");
        Frames();
        Assert.Equal("Library", Music.clip.name);
        Assert.True(Music.isPlaying && Music.loop);
        Assert.Equal(0.5f, Music.volume);

        SoundCotroller.controller.PlayEffect("Boop");
        Assert.Equal("Boop", Effect.clip.name);
        Assert.Equal("Library", Music.clip.name);

        // The Castle scene builds its own sound object, so the single-controller check below has a
        // duplicate to reject.
        Engine.scenes["Castle"] = () => { Sound(); Add<King>("King"); };
        Application.LoadLevel("Castle");
        Frames(3);
        Assert.Same(first, SoundCotroller.controller);
        Assert.Single(Engine.objects, o => o.GetComponent<SoundCotroller>() != null);
        Assert.Equal("Castle", Music.clip.name);
    }
}
