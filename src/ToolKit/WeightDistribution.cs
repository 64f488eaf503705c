/*
 * Builds lists of weights and splits a total time across them in proportion. GenerateWeight
 * produces running sums of either random increments or a fixed step, reversed when increase is
 * false. AverageSpeed scales each weight by totalTime divided by the sum of the weights.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperLibrary.ToolKit
{
    public class WeightDistribution
    {
        private static readonly Random random = new Random();

        public static List<float> AverageSpeed(List<float> weightList, float totalTime)
        {
            List<float> averageSpeed = new List<float>();
            float weightSum = weightList.Sum();
            // Each output is weight * totalTime / sum, so the outputs add up to totalTime. Weights
            // 1, 2, 3 with totalTime 12 give 2, 4, 6. An empty list gives an empty result.
            float speed = totalTime / weightSum;
            for (int i = 0; i < weightList.Count; i++)
                averageSpeed.Add(weightList[i] * speed);
            return averageSpeed;
        }

        public static List<float> GenerateWeight(float minWeight, float maxWeight, int count, bool increase = true)
        {
            List<float> weightList = new List<float>();
            float summation = 0;
            for (int i = 0; i < count; i++)
            {
                // Each entry is a cumulative sum, so the list grows when the increments are
                // positive. The fixed-rate overload with rate 2 and count 3 yields 2, 4, 6.
                summation += RandomFloatRange(minWeight, maxWeight);
                weightList.Add(summation);
            }
            if (!increase)
                weightList.Reverse();
            return weightList;
        }

        public static List<float> GenerateWeight(float fixedRate, int count, bool increase = true)
        {
            List<float> weightList = new List<float>();
            float summation = 0;
            for (int i = 0; i < count; i++)
            {
                summation += fixedRate;
                weightList.Add(summation);
            }
            if (!increase)
                weightList.Reverse();
            return weightList;
        }

        public static float RandomFloatRange(float minValue, float maxValue)
        {
            return Convert.ToSingle(minValue + random.NextDouble() * (maxValue - minValue));
        }
    }
}
