/*
 * Bit flags, where GameAndActor is 3, the union of Game and Actor.
 */
using System;

namespace ExitGames.Client.Photon
{
    [Flags]
    public enum PropertyTypeFlag : byte
    {
        None = 0,
        Game = 1,
        Actor = 2,
        GameAndActor = Game | Actor
    }
}
