/*
 * Declares a model that exposes the mouse's position in world space.
 */
using UnityEngine;
using UniPlay.Core.Model;

namespace Code.Input
{
    public interface IMouseInputModel : IModel
    {
        Vector3 WorldPosition { get; }
    }
}
