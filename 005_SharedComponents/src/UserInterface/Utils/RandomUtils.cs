/*
 * Keeps one static System.Random, created once when the class is first initialized.
 */
using System;
using System.Security.Cryptography;

namespace SharedComponents.UserInterface.Utils
{
    public class RandomUtils
    {
        private static readonly Random random = new Random();
    }
}
