/*
 * A singleton helper that plays an Animator state and runs an optional callback once that state's
 * current cycle ends. PlayAnimation starts PlayAnimationCoroutine on this behaviour, so the wait
 * ends early if this object is destroyed or deactivated.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.GameFramework.Base
{
    public class AnimationHelper : SingletonBehaviour<AnimationHelper>
    {
        public delegate void OnAnimationComplete();

        public Coroutine PlayAnimation(Animator animator, string animationName, OnAnimationComplete onAnimationComplete)
        {
            return StartCoroutine(PlayAnimationCoroutine(animator, animationName, onAnimationComplete));
        }

        public Coroutine PlayAnimation(Animator animator, string animationName)
        {
            return StartCoroutine(PlayAnimationCoroutine(animator, animationName, null));
        }

        public IEnumerator PlayAnimationCoroutine(Animator animator, string animationName,
            OnAnimationComplete onAnimationComplete)
        {
            animator.Play(animationName);

            // Play takes effect on a later update, so this polls each frame until layer 0 reports
            // the requested state; the state must exist on layer 0 or this keeps waiting.
            while (!animator.GetCurrentAnimatorStateInfo(0).IsName(animationName))
            {
                yield return null;
            }

            AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // The wait is the clip length times the unfinished part of the current loop; for
            // example, a 2 s length at normalizedTime 1.25 gives 2 × 0.75 = 1.5 s.
            float waitTime = (stateInfo.length * (1f - (stateInfo.normalizedTime % 1)));

            yield return new WaitForSeconds(waitTime);
            onAnimationComplete?.Invoke();
        }
    }
}
