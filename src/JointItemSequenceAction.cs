using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace JointItems
{
    //runs its steps in order, each after its delay
    public class JointItemSequenceAction : MonoBehaviour
    {
        public List<JointItemStep> steps = new List<JointItemStep>();

        public void BeginSequenceAction()
        {
            RunStep(0);
        }

        private void RunStep(int index)
        {
            if (index >= steps.Count)
            {
                return;
            }
            JointItemStep step = steps[index];
            DOVirtual.DelayedCall(step.delay, () =>
            {
                if (step.joint != null)
                {
                    step.joint.localRotation = Quaternion.Euler(step.angles.x, step.angles.y, step.angles.z);
                }
                if (step.target != null && !string.IsNullOrEmpty(step.message))
                {
                    step.target.SendMessage(step.message);
                }
                RunStep(index + 1);
            }, false);
        }
    }
}
