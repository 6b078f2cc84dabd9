using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenveVik.Shape;

namespace Tests
{
    public class ShapeTests : SceneTest
    {
        /// <summary>
        /// The game's shape data: every kind at once, so each test picks the interface it needs.
        /// </summary>
        public class Data : IShapeCircle, IShapeCone, IShapeRectangle, IShapeRing, IShapeGrid
        {
            public Vector3 offset;
            public float radius = 3, angle = 90, width = 2, length = 4, inner = 1, outer = 3;
            public Vector3 GetOffset() { return offset; }
            public float GetRadius() { return radius; }
            public float GetAngle() { return angle; }
            public float GetWidth() { return width; }
            public float GetLength() { return length; }
            public float GetInnerRadius() { return inner; }
            public float GetOuterRadius() { return outer; }
            public Vector3[] GetCells() { return new[] { Vector3.zero, new Vector3(1, 0, 0) }; }
            public float GetCellSize() { return 1; }
        }

        /// <summary>
        /// The data seen through one interface alone.
        /// </summary>
        public class Only : DispatchProxy
        {
            private Data data;

            public static T As<T>(Data data)
            {
                T proxy = Create<T, Only>();
                ((Only)(object)proxy).data = data;
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                return method.Invoke(data, args);
            }
        }

        private class CircleRenderer : ShapeRenderer<ShapeCircle>
        {
            protected override void AutoCreateShape()
            {
                CreateShape(new Data());
            }
        }

        private static void AssertValid(ShapeGeometry geometry)
        {
            Assert.Equal(0, geometry.triangles.Length % 3);
            Assert.All(geometry.triangles, i => Assert.InRange(i, 0, geometry.vertices.Length - 1));
            Assert.Equal(geometry.vertices.Length, geometry.uvs.Length);
            Assert.Equal(geometry.vertices.Length, geometry.uvs2.Length);
            Assert.Equal(geometry.vertices.Length, geometry.colors.Length);
        }

        [Fact]
        public void FactoryShapesPushTheirGeometryToListenersOnEachChange()
        {
            Shape circle = ShapeFactory.Create(new Data { offset = new Vector3(1, 0, 1) });
            Assert.IsType<ShapeCircle>(circle);
            List<ShapeGeometry> received = new List<ShapeGeometry>();
            circle.AddListener(received.Add, out IDisposable unsubscriber);
            ShapeGeometry first = Assert.Single(received);
            AssertValid(first);
            Assert.Equal(25, first.vertices.Length);
            Assert.Equal(new Vector3(1, 0, 1), first.vertices[0]);
            Assert.All(first.vertices.Skip(1), v => Assert.Equal(3, Vector3.Distance(v, new Vector3(1, 0, 1)), 3));
            Assert.Equal(24, circle.GetRays(new GameObject("Caster").transform).Length);

            circle.Range = 5;
            circle.Smoothness = 8;
            circle.Offset = Vector3.zero;
            Assert.Equal(4, received.Count);
            Assert.Equal(9, received[3].vertices.Length);
            Assert.Equal(5, received[3].vertices[1].magnitude, 3);

            unsubscriber.Dispose();
            Assert.False(circle.HasListeners());
            circle.Range = 2;
            Assert.Equal(4, received.Count);
        }

        [Fact]
        public void RangeAndSmoothnessKeepToTheirBounds()
        {
            Shape circle = new ShapeCircle(Vector3.zero, 1, 10);
            circle.RangeMax = 50;
            circle.Range = 80;
            Assert.Equal(50, circle.Range);
            circle.Range = 0;
            Assert.Equal(50, circle.Range);
            circle.Smoothness = 0;
            Assert.Equal(1, circle.Smoothness);
        }

        [Fact]
        public void FactoryBuildsTheShapeOfEachDataInterface()
        {
            Data data = new Data();
            Assert.IsType<ShapeCone>(ShapeFactory.Create(Only.As<IShapeCone>(data)));
            Assert.IsType<ShapeRectangle>(ShapeFactory.Create(Only.As<IShapeRectangle>(data)));
            Assert.IsType<ShapeRing>(ShapeFactory.Create(Only.As<IShapeRing>(data)));
            Assert.IsType<ShapeGrid>(ShapeFactory.Create(Only.As<IShapeGrid>(data)));
            Shape fallback = ShapeFactory.Create(Only.As<IShape>(new Data { offset = new Vector3(1, 0, 2) }));
            Assert.IsType<ShapeCircle>(fallback);
            Assert.Equal(new Vector3(1, 0, 2), fallback.Offset);
            Assert.Equal(1, fallback.Range);
        }

        [Fact]
        public void InAreaFollowsEachShapesRule()
        {
            Data data = new Data { offset = new Vector3(0, 0, 1) };
            Vector3 center = new Vector3(10, 0, 10);
            Vector3 lookAt = new Vector3(10, 0, 20);
            Func<IShape, Vector3, bool> inArea = (shape, p) => ShapeUtils.InArea(shape, center, lookAt, new ShapeAreaPoint(center + p));

            Assert.True(inArea(Only.As<IShapeCircle>(data), new Vector3(2.5f, 5, 1)));
            Assert.False(inArea(Only.As<IShapeCircle>(data), new Vector3(0, 0, 4.5f)));

            Assert.True(inArea(Only.As<IShapeCone>(data), new Vector3(1, 0, 3)));
            Assert.False(inArea(Only.As<IShapeCone>(data), new Vector3(2, 0, 1.5f)));
            Assert.False(inArea(Only.As<IShapeCone>(data), new Vector3(0, 0, -0.5f)));

            Assert.True(inArea(Only.As<IShapeRectangle>(data), new Vector3(0.9f, 0, 4.5f)));
            Assert.False(inArea(Only.As<IShapeRectangle>(data), new Vector3(1.1f, 0, 2)));
            Assert.False(inArea(Only.As<IShapeRectangle>(data), new Vector3(0, 0, 5.5f)));

            Assert.True(inArea(Only.As<IShapeRing>(data), new Vector3(2, 0, 1)));
            Assert.False(inArea(Only.As<IShapeRing>(data), new Vector3(0.5f, 0, 1)));
            Assert.False(ShapeUtils.InArea(data, center, lookAt, new EmptyArea()));
        }

        private class EmptyArea : IShapeArea
        {
            public IEnumerable<Vector3> GetOutlineVertices() { return new Vector3[0]; }
            public Vector3 GetCenter() { return Vector3.zero; }
        }

        [Fact]
        public void RendererDrawsItsShapeAndRedrawsItOnChange()
        {
            GameObject ground = Hidden("Ground");
            CircleRenderer renderer = ground.AddComponent<CircleRenderer>();
            renderer.autoCreateShape = true;
            renderer.material = new Material();
            renderer.color = new Color(1, 0, 0);
            ground.SetActive(true);

            Mesh mesh = renderer.GetMeshFilter().mesh;
            Assert.Equal(25, mesh.vertices.Length);
            Assert.Equal(72, mesh.triangles.Length);
            Assert.Equal(0, renderer.GetMeshRenderer().material.color.g);

            renderer.shape.Smoothness = 6;
            Assert.Equal(7, mesh.vertices.Length);
            Assert.Equal(18, mesh.triangles.Length);
        }
    }
}
