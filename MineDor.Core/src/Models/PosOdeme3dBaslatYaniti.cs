/*
 * Holds a started card payment's 3D form and URLs; a blank form means non-3D.
 */
using System;

namespace MineDor.Core.Models;

public sealed record PosOdeme3dBaslatYaniti(
    string   OrderId,
    string   Html3dForm,
    string   BasariUrl,
    string   HataUrl,
    DateTimeOffset ExpiresAt)
{
    public bool Non3d => string.IsNullOrWhiteSpace(Html3dForm);
}
