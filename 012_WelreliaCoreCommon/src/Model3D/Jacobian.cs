/*
 * Holds a translational and a rotational vector (Trans, Rot) for each joint of a chain and turns a
 * requested Cartesian step into a joint step. Callers fill Trans and Rot, set PathTransStep and
 * PathRotStep, and pick the axes to follow with PathTransFlag and PathRotFlag and the joints
 * allowed to move with PathJointFlag. InverseJacobian then builds a linear system, solves it with
 * SVD and writes the result to PathJointStep. With OptVelocityFlag set, extra rows weighted by
 * AlphaOptVelocity keep the joint step small.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;
using Welrelia.Core.Common.Numeric;
using System.Windows;

namespace Welrelia.Core.Common.Model3D
{
    public class Jacobian
    {
        /// <summary>
        /// Registers JacobianRenderer for this type with the render manager when the class is first
        /// used.
        /// </summary>
        static Jacobian()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(Jacobian),
                                                                      typeof(JacobianRenderer));
        }

        /// <summary>
        /// All flag arrays start false, so InverseJacobian returns false until at least one axis
        /// flag is set. Velocity damping starts on, with weight 0.1.
        /// </summary>
        public Jacobian(int jointNumber)
        {
            JointNumber = jointNumber;

            Trans = new Vector[jointNumber];
            Rot = new Vector[jointNumber];
            for (int i = 0; i < jointNumber; i++)
            {
                Trans[i] = new Vector();
                Rot[i] = new Vector();
            }

            PathJointStep = new DoubleVector(jointNumber);
            PathJointFlag = new bool[jointNumber];

            PathTransStep = new Vector();
            PathTransFlag = new bool[3];

            PathRotStep = new Vector();
            PathRotFlag = new bool[3];

            OptVelocityFlag = true;
            AlphaOptVelocity = 0.1;
        }

        public int JointNumber
        {
            get;
            private set;
        }

        public Vector[] Trans
        {
            get;
            private set;
        }

        public Vector[] Rot
        {
            get;
            private set;
        }

        public Vector PathTransStep
        {
            get;
            set;
        }

        public Vector PathRotStep
        {
            get;
            set;
        }

        public bool[] PathTransFlag
        {
            get;
            set;
        }

        public bool[] PathRotFlag
        {
            get;
            set;
        }

        public DoubleVector PathJointStep
        {
            get;
            private set;
        }

        public bool[] PathJointFlag
        {
            get;
            set;
        }

        public bool OptVelocityFlag
        {
            get;
            set;
        }

        public double AlphaOptVelocity
        {
            get;
            set;
        }

        /// <summary>
        /// Returns false and leaves PathJointStep unchanged when no axis is selected or the SVD
        /// step throws; on success it replaces PathJointStep. Example: PathTransFlag
        /// {true,true,false}, PathRotFlag {false,false,true}, four joints, damping on: rowNumber is
        /// 3 and a is 7 by 4. Rows 0 to 2 hold x-trans, y-trans and z-rot. Rows 3 to 6 hold 0.1 on
        /// the diagonal for enabled joints, with b zero.
        /// </summary>
        public bool InverseJacobian()
        {
            int index1;
            int index2;
            int index = 0;
            int rowNumber = 0;

            // Counts one equation per selected translational or rotational axis; both flag arrays
            // need at least three entries.
            for (index1 = 0; index1 < 3; index1++)
            {
                if (PathTransFlag[index1])
                    rowNumber++;

                if (PathRotFlag[index1])
                    rowNumber++;
            }

            if (rowNumber < 1)
                return false;

            // Aufstellen des Gleichunssystems
            double[,] a;
            double[] b;
            double[] x;

            if (OptVelocityFlag)
            {
                a = new double[rowNumber + JointNumber, JointNumber];
                b = new double[rowNumber + JointNumber];
                x = new double[JointNumber];
            }
            else
            {
                a = new double[rowNumber, JointNumber];
                b = new double[rowNumber];
                x = new double[JointNumber];
            }

            // Teil des Gleichungssystems, der den Pfad beschreiben soll
            for (index1 = 0; index1 < 3; index1++)
            {
                if (PathTransFlag[index1])
                {
                    for (index2 = 0; index2 < JointNumber; index2++)
                    {
                        // A joint excluded by PathJointFlag gets a zero coefficient, so it
                        // contributes nothing to the selected axes.
                        if (PathJointFlag[index2])
                            a[index, index2] = Trans[index2][index1];
                        else
                            a[index, index2] = 0;
                    }
                    b[index] = PathTransStep[index1];
                    index++;
                }

                if (PathRotFlag[index1])
                {
                    for (index2 = 0; index2 < JointNumber; index2++)
                    {
                        if (PathJointFlag[index2])
                            a[index, index2] = Rot[index2][index1];
                        else
                            a[index, index2] = 0;
                    }
                    b[index] = PathRotStep[index1];
                    index++;
                }
            }

            // Zusaetzlicher Teil des Gleichungssystems, damit Gelenkgeschwindigkeiten minimiert werden
            if (OptVelocityFlag)
            {
                for (index1 = 0; index1 < JointNumber; index1++)
                {
                    for (index2 = 0; index2 < JointNumber; index2++)
                    {
                        // Row rowNumber+i asks that AlphaOptVelocity times joint i's step be zero;
                        // a disabled joint keeps an all-zero column, this row included.
                        if (index1 == index2 && PathJointFlag[index2])
                            a[index1 + rowNumber, index2] = AlphaOptVelocity;
                        else
                            a[index1 + rowNumber, index2] = 0.0;
                    }
                    b[index1 + rowNumber] = 0.0;
                }
            }

            // Loesen des linearen Gleichungssystems
            SVD svd;
            try
            {
                svd = new SVD(a);
            }
            catch (InvalidOperationException)
            {
                return false;
            }

            // Only ArgumentOutOfRangeException from Solve becomes a false result; other exception
            // types reach the caller.
            try
            {
                svd.Solve(b, x);
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }

            PathJointStep = new DoubleVector(x);
            return true;
        }
    }
}
