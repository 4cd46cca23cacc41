using UnityEngine;
using Xunit;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// Playing a state through AnimationHelper on the stand-in's frames.
    /// </summary>
    public class AnimationHelperTests
    {
        [Fact]
        public void CallbackFiresOnceWhenTheStateHasPlayed()
        {
            var gameObject = new GameObject("Role");
            gameObject.AddComponent<AnimationHelper>();
            var animator = gameObject.AddComponent<Animator>();
            animator.States["Attack"] = 0.5f;
            var calls = 0;

            AnimationHelper.Instance.PlayAnimation(animator, "Attack", () => calls++);
            // The state becomes current on the first frame; its 0.5 s take five more frames of 0.1 s.
            for (var frame = 0; frame < 5; frame++)
            {
                FrameLoop.Advance(0.1f);
            }

            Assert.Equal(0, calls);
            for (var frame = 0; frame < 5; frame++)
            {
                FrameLoop.Advance(0.1f);
            }

            Assert.Equal(1, calls);
        }
    }
}
