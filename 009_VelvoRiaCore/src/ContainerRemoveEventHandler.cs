/*
 * Declares a serializable handler delegate taking a sender and ContainerRemoveEventArgs.
 */
using System;

namespace VelvoRia.Core
{
    [Serializable]
    public delegate void ContainerRemoveEventHandler(object sender, ContainerRemoveEventArgs e);
}
