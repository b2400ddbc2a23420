/*
 * Names the sixteen selectable gun kinds, from AK47 through Pulsar.
 */
using UnityEngine;

public enum GunType
{
    AK47,
    MP5,
    M4,
    Minigun,
    Hellfire,
    DragonX,
    EVSCRTR,
    Vulcan,
    Vortex,
    Salvo,
    M32,
    Shark,
    Marauder,
    Cyclops,
    Hydra,
    Pulsar   
}
