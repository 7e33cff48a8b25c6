// Stand-in for a Nemesis3D model instance: keeps the override matrix of each node.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Nemesis3D
{
    public class Instance
    {
        public Dictionary<string, Matrix> myOverRides = new Dictionary<string, Matrix>();

        public void SetOverRide(string aNodeName, Matrix aMatrix)
        {
            myOverRides[aNodeName] = aMatrix;
        }
    }
}
