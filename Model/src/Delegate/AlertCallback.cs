/*
 * Declares the callback signature that takes one AlertData message and returns nothing.
 */
using System;

namespace Model.Delegate
{
    public delegate void AlertCallback(AlertData alertMessage);
}
