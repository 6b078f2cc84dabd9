/*
 * Checks how shape data becomes outline geometry, rays, area tests and rendered meshes. One Data
 * class implements every shape interface, and the Only proxy narrows it to a single interface so
 * ShapeFactory and ShapeUtils must choose by that interface alone. A shape pushes a fresh
 * ShapeGeometry to a listener when it subscribes and again on each property change, until the
 * returned disposable unsubscribes. The Vertices helper depends on that immediate push. The last
 * test drives a ShapeRenderer on a hidden GameObject so its fields can be set before activation
 * builds the mesh.
 */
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
            /// <summary>
            /// Defaults shared by the tests: radius 3 and a 90-degree angle for circle and cone, a
            /// rectangle 2 wide and 4 long, and a ring from radius 1 to 3.
            /// </summary>
            public float radius = 3, angle = 90, width = 2, length = 4, inner = 1, outer = 3;
            public Vector3 GetOffset() { return offset; }
            public float GetRadius() { return radius; }
            public float GetAngle() { return angle; }
            public float GetWidth() { return width; }
            public float GetLength() { return length; }
            public float GetInnerRadius() { return inner; }
            public float GetOuterRadius() { return outer; }
            /// <summary>
            /// Two cells one unit apart with cell size 2, so the second cell's square spans x from
            /// 1 to 3 and z from -1 to 1, as the grid test expects.
            /// </summary>
            public Vector3[] GetCells() { return new[] { Vector3.zero, new Vector3(1, 0, 0) }; }
            public float GetCellSize() { return 2; }
        }

        /// <summary>
        /// The data seen through one interface alone.
        /// </summary>
        public class Only : DispatchProxy
        {
            private Data data;

            /// <summary>
            /// Create builds an object that implements only T, so the factory sees no other shape
            /// interface on it. Casting back to Only sets the Data that every call is forwarded to.
            /// </summary>
            public static T As<T>(Data data)
            {
                T proxy = Create<T, Only>();
                ((Only)(object)proxy).data = data;
                return proxy;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Each interface call runs the same method on the wrapped Data through reflection.
                return method.Invoke(data, args);
            }
        }

        private class CircleRenderer : ShapeRenderer<ShapeCircle>
        {
            /// <summary>
            /// Gives the renderer a circle built from default Data, with radius 3, when it creates
            /// its own shape.
            /// </summary>
            protected override void AutoCreateShape()
            {
                CreateShape(new Data());
            }
        }

        /// <summary>
        /// A mesh is usable only when the triangle indices come in triples, every index points at
        /// an existing vertex, and each per-vertex array matches the vertex count.
        /// </summary>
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
            // The center plus 24 rim points: the rim lies 3 from the offset, and there is one ray
            // per rim point.
            Assert.Equal(25, first.vertices.Length);
            Assert.Equal(new Vector3(1, 0, 1), first.vertices[0]);
            Assert.All(first.vertices.Skip(1), v => Assert.Equal(3, Vector3.Distance(v, new Vector3(1, 0, 1)), 3));
            Assert.Equal(24, circle.GetRays(new GameObject("Caster").transform).Length);

            circle.Range = 5;
            circle.Smoothness = 8;
            circle.Offset = Vector3.zero;
            // Three changes give three more pushes. After smoothness 8, the last geometry has the
            // center plus 8 rim points at radius 5 around the zero offset.
            Assert.Equal(4, received.Count);
            Assert.Equal(9, received[3].vertices.Length);
            Assert.Equal(5, received[3].vertices[1].magnitude, 3);

            // After unsubscribing, later changes no longer reach the list.
            unsubscriber.Dispose();
            Assert.False(circle.HasListeners());
            circle.Range = 2;
            Assert.Equal(4, received.Count);
        }

        /// <summary>
        /// Depends on the shape pushing its geometry at once when the listener is added, so the
        /// vertices are filled in before returning.
        /// </summary>
        private static Vector3[] Vertices(Shape shape)
        {
            ShapeGeometry geometry = new ShapeGeometry();
            shape.AddListener(g => geometry = g, out IDisposable unsubscriber);
            return geometry.vertices;
        }

        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 0.001f, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void EachShapesOutlineComesFromItsData()
        {
            Data data = new Data();
            Vector3[] cone = Vertices(new ShapeCone(data));
            AssertNear(Vector3.zero, cone[0]);
            // The 90-degree cone opens along +z with its edges at plus and minus 45 degrees. That
            // gives 3 × cos 45° ≈ 2.1213 for the outer corners, and the middle point, index 13,
            // lies straight ahead at z 3.
            AssertNear(new Vector3(-2.1213f, 0, 2.1213f), cone[1]);
            AssertNear(new Vector3(0, 0, 3), cone[13]);
            AssertNear(new Vector3(2.1213f, 0, 2.1213f), cone[25]);

            Vector3[] rectangle = Vertices(new ShapeRectangle(data));
            // The center comes first, halfway along length 4, followed by the corners at
            // half-width 1 from z 0 to z 4.
            Assert.Equal(new[] { new Vector3(0, 0, 2), new Vector3(-1, 0, 0), new Vector3(-1, 0, 4), new Vector3(1, 0, 4), new Vector3(1, 0, 0) }, rectangle);

            Vector3[] ring = Vertices(new ShapeRing(data));
            // The outline starts on the +z axis at inner radius 1 and then outer radius 3. Index
            // 13 is (3, 0, 0), a quarter turn round on the outer edge.
            AssertNear(new Vector3(0, 0, 1), ring[0]);
            AssertNear(new Vector3(0, 0, 3), ring[1]);
            AssertNear(new Vector3(3, 0, 0), ring[13]);

            Vector3[] grid = Vertices(new ShapeGrid(data));
            // The first four vertices belong to the cell at the origin, so skipping them leaves
            // the corners of the second cell.
            Assert.Equal(new[] { new Vector3(1, 0, -1), new Vector3(1, 0, 1), new Vector3(3, 0, 1), new Vector3(3, 0, -1) }, grid.Skip(4));
        }

        [Fact]
        public void RaysLeaveTheCenterAtTheTransformThroughEachOutlinePoint()
        {
            // With offset 1 and length 6, the center sits at z 4 and the corners run from z 1 to 7
            // at x ±1.5.
            Shape rectangle = new ShapeRectangle(new Data { offset = new Vector3(0, 0, 1), width = 3, length = 6 });
            Vector3[] vertices = Vertices(rectangle);
            Transform caster = new GameObject("Caster").transform;
            caster.position = new Vector3(5, 0, 5);
            Ray[] rays = rectangle.GetRays(caster);
            // There is one ray per outline point, with vertex 0 (the center) left out. Each ray
            // starts at the caster position plus the center and points through its matching
            // corner.
            Assert.Equal(4, rays.Length);
            for (int i = 0; i < rays.Length; i++)
            {
                AssertNear(caster.position + vertices[0], rays[i].origin);
                AssertNear((caster.position + vertices[i + 1] - rays[i].origin).normalized, rays[i].direction);
            }
        }

        [Fact]
        public void RangeAndSmoothnessKeepToTheirBounds()
        {
            Shape circle = new ShapeCircle(Vector3.zero, 1, 10);
            circle.RangeMax = 50;
            // A range above RangeMax is clamped to 50, and setting 0 leaves it at 50. Smoothness 0
            // is raised to 1.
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
            // Data seen only as the base IShape falls back to a circle that keeps the offset and
            // has range 1.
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
            // Points are given relative to the center and wrapped as an area. The facing is +z
            // from the center, so shape-local axes match world axes.
            Func<IShape, Vector3, bool> inArea = (shape, p) => ShapeUtils.InArea(shape, center, lookAt, new ShapeAreaPoint(center + p));

            // The circle is centered at the offset, z 1. The point (2.5, 5, 1) lies 2.5 away
            // horizontally and counts despite its height of 5, while z 4.5 lies 3.5 away.
            Assert.True(inArea(Only.As<IShapeCircle>(data), new Vector3(2.5f, 5, 1)));
            Assert.False(inArea(Only.As<IShapeCircle>(data), new Vector3(0, 0, 4.5f)));

            // The cone's apex is at the offset. (1, 3) lies 2 ahead and 1 aside, inside 45
            // degrees. (2, 1.5) lies 0.5 ahead and 2 aside, which is outside. A point behind the
            // apex fails.
            Assert.True(inArea(Only.As<IShapeCone>(data), new Vector3(1, 0, 3)));
            Assert.False(inArea(Only.As<IShapeCone>(data), new Vector3(2, 0, 1.5f)));
            Assert.False(inArea(Only.As<IShapeCone>(data), new Vector3(0, 0, -0.5f)));

            // The rectangle spans x ±1 and z 1 to 5.
            Assert.True(inArea(Only.As<IShapeRectangle>(data), new Vector3(0.9f, 0, 4.5f)));
            Assert.False(inArea(Only.As<IShapeRectangle>(data), new Vector3(1.1f, 0, 2)));
            Assert.False(inArea(Only.As<IShapeRectangle>(data), new Vector3(0, 0, 5.5f)));

            // The ring around the offset accepts distance 2 and rejects 0.5, which is inside the
            // inner radius of 1. An area with no outline points is not in range.
            Assert.True(inArea(Only.As<IShapeRing>(data), new Vector3(2, 0, 1)));
            Assert.False(inArea(Only.As<IShapeRing>(data), new Vector3(0.5f, 0, 1)));
            Assert.False(ShapeUtils.InArea(data, center, lookAt, new EmptyArea()));
        }

        [Fact]
        public void InAreaTurnsTheOffsetWithTheFacing()
        {
            IShapeRectangle rectangle = Only.As<IShapeRectangle>(new Data { offset = new Vector3(0, 0, 1) });
            Vector3 east = new Vector3(1, 0, 0);
            // Facing east turns local +z into +x, so the rectangle spans x 1 to 5 and z ±1. A zero
            // facing keeps the unturned +z layout.
            Assert.True(ShapeRectangle.InArea(rectangle, Vector3.zero, east, new Vector3(4.5f, 0, -0.5f)));
            Assert.False(ShapeRectangle.InArea(rectangle, Vector3.zero, east, new Vector3(0.5f, 0, 1.5f)));
            Assert.False(ShapeRectangle.InArea(rectangle, Vector3.zero, Vector3.zero, new Vector3(50, 0, 0)));
            Assert.True(ShapeRectangle.InArea(rectangle, Vector3.zero, Vector3.zero, new Vector3(0, 0, 4.5f)));

            IShapeCone cone = Only.As<IShapeCone>(new Data { offset = new Vector3(0, 0, 2) });
            // The cone's offset of 2 turns east too, putting the apex at x 2, so x 4 lies 2 ahead
            // on the axis.
            Assert.True(ShapeCone.InArea(cone, Vector3.zero, east, new Vector3(4, 0, 0)));
        }

        private class EmptyArea : IShapeArea
        {
            public IEnumerable<Vector3> GetOutlineVertices() { return new Vector3[0]; }
            public Vector3 GetCenter() { return Vector3.zero; }
        }

        [Fact]
        public void RendererDrawsItsShapeAndRedrawsItOnChange()
        {
            // Created inactive so the renderer's fields are set before activation builds its mesh
            // and material.
            GameObject ground = Hidden("Ground");
            CircleRenderer renderer = ground.AddComponent<CircleRenderer>();
            renderer.autoCreateShape = true;
            renderer.material = new Material();
            renderer.color = new Color(1, 0, 0);
            ground.SetActive(true);

            Mesh mesh = renderer.GetMeshFilter().mesh;
            // The default circle gives 25 vertices and 24 triangles of 3 indices. The renderer's
            // material is red, so green is 0.
            Assert.Equal(25, mesh.vertices.Length);
            Assert.Equal(72, mesh.triangles.Length);
            Assert.Equal(0, renderer.GetMeshRenderer().material.color.g);

            GameObject other = Hidden("Other ground");
            CircleRenderer blue = other.AddComponent<CircleRenderer>();
            // Both renderers get the same Material, yet the first renderer's material gains no
            // blue from the second.
            blue.material = renderer.material;
            blue.color = new Color(0, 0, 1);
            other.SetActive(true);
            Assert.Equal(0, renderer.GetMeshRenderer().material.color.b);

            renderer.shape.Smoothness = 6;
            // Smoothness 6 rebuilds the same mesh object as the center plus 6 rim points, forming
            // 6 triangles.
            Assert.Equal(7, mesh.vertices.Length);
            Assert.Equal(18, mesh.triangles.Length);

            ShapeCircle kept = renderer.shape;
            // Destroying the GameObject must remove the renderer's listener from the shape it
            // held.
            UnityEngine.Object.Destroy(ground);
            Assert.False(kept.HasListeners());
        }
    }
}
